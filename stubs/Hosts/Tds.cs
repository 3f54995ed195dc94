static class Tds
{
    public static void Start(string schemaDir, int port) { }
}
