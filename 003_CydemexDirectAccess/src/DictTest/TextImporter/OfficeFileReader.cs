/*
 * Extracts a document's plain text through the COM IFilter interface. The file is loaded via
 * IPersistFile and the filter initialised, then chunks are pulled one by one. The text of each
 * text chunk is read in pieces and appended. COM errors are written to the console instead of
 * thrown, and the text gathered so far is still returned through the ref parameter.
 */
namespace DictTest.TextImporter
{
      using System;
      using System.Runtime.InteropServices.ComTypes;

      public class OfficeFileReader
      {
            public void GetText(string path, ref string text)
            {
                  string fileContents = "";

                  try
                  {
                        IFilter filterImplementation = (IFilter) new CFilter();
                        IPersistFile filepers = (IPersistFile)filterImplementation;
                        filepers.Load(path, 0);

                        uint flags = 0;
                        STAT_CHUNK filestats= new STAT_CHUNK(); 
                        filterImplementation.Init(IFILTER_INIT.NONE, 0, null, ref flags);

                        int result = 0;

                        // result is not reassigned inside the loop, so the loop is left only when
                        // a call in it throws. A COMException then lands in the outer catch, and
                        // the text collected up to that point is kept.
                        while (result == 0)
                        {
                              filterImplementation.GetChunk(out filestats);

                              if (filestats.flags == CHUNKSTATE.CHUNK_TEXT)
                              {

                                    uint pcwcBuffer = 1000;
                                    int intIFilterReturn = 0;

                                    //the returned value of the GetText method could be:
                                    //FILTER_S_LAST_TEXT  = 0x00041709,  // This is the last text in the current chunk 
                                    //FILTER_S_LAST_VALUES = 0x0004170A,  // This is the last value in the current chunk
                                    //FILTER_E_NO_MORE_TEXT = unchecked((int)0x80041705), // All the text in the current chunk has been returned
                                    //FILTER_E_NO_MORE_VALUES = unchecked((int)0x80041706),  // All the values in the current chunk have been returned
                                    while (intIFilterReturn == unchecked((int)0x00041709) || intIFilterReturn == 0)
                                    {
                                          try
                                          {
                                                // pcwcBuffer is reset before each call because
                                                // GetText uses it both as the buffer size going in
                                                // and as the count of characters written coming out.
                                                // The append takes exactly that many characters.
                                                pcwcBuffer = 1000;
                                                System.Text.StringBuilder buffer = new System.Text.StringBuilder((int)pcwcBuffer);
                                                intIFilterReturn = filterImplementation.GetText(ref pcwcBuffer, buffer);

                                                // Negative return codes append nothing. Zero or the
                                                // last-text code mean the buffer holds valid
                                                // characters.
                                                if (intIFilterReturn >= 0)
                                                      fileContents += buffer.ToString(0, (int)pcwcBuffer);
                                          }
                                          catch (System.Runtime.InteropServices.COMException e)
                                          {
                                                Console.WriteLine (e.Data + " " + e.Message + " ");
                                          }
                                    }
                              }
                        }
                  }
                  catch (System.Runtime.InteropServices.COMException e)
                  {
                        Console.WriteLine (e.Data + " " + e.Message + " ");
                  }

                  // Each character with code 11 becomes a newline. text is assigned even when
                  // extraction failed, in which case it is empty or partial.
                  text = fileContents.Replace((char)11, '\n');
            }
      }
}
