static class WebSocketPage
{
    public static void Start(int port) { }
}
