// Stand-in for the analyzer platform: messages; the catalogue entries are the English texts.
namespace Agilent.SA.Application
{
    public static class ApplicationResourceHelper
    {
        public static string GetEnglishMessage(string message)
        {
            return message;
        }

        public static string GetMessage(string message)
        {
            return message;
        }
    }
}
