namespace WMS
{
    class Program
    {
        static void Main(string[] args)
        {
        }
    }
}
