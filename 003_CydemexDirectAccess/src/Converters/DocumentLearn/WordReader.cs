/*
 * Offers a reader whose ReadWordFile returns an empty string for any filename and whose Dispose
 * does nothing.
 */
namespace Cydemex.DirectAccess.Converters.DocumentLearn
{
      public class WordReader
      {
            public WordReader()
            {
            }

            public void Dispose()
            {
            }
      
            public string ReadWordFile(string filename)
            {
                  return string.Empty;
            }
      }
}
