static class AppServer
{
    public static void Start(int port) { }
}
