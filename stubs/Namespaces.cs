// Stand-ins for the namespaces that Program.cs imports and does not use: Fleck and
// AForge.Video.DirectShow, which no registry here serves, and the devices' vendor libraries.
namespace Fleck { }
namespace AForge.Video.DirectShow { }
namespace HyISignetD { }
namespace IMPlatform { }
namespace NetOA { }
namespace WebSignature { }
namespace UniCapFunction { }
