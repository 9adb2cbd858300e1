// Stand-ins for the namespaces that Program.cs imports and of which it uses nothing: Fleck and
// AForge.Video.DirectShow, which no registry here serves, and the vendor libraries HyISignetD,
// IMPlatform, NetOA, WebSignature and UniCapFunction.
namespace Fleck { }
namespace AForge.Video.DirectShow { }
namespace HyISignetD { }
namespace IMPlatform { }
namespace NetOA { }
namespace WebSignature { }
namespace UniCapFunction { }
