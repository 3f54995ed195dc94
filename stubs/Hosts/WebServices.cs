static class WebServices
{
    public static void Start(int port) { }
}
