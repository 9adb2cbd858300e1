namespace WebSocketDemo.Model
{
}
