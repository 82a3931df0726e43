// Stand-in for the Windows Indexing Service filter interfaces (IFilter, the text-extraction COM
// objects behind it, and their STAT_CHUNK/CHUNKSTATE/IFILTER_INIT types). There is no filter
// host here: CFilter is the plain-text filter, which reads the loaded file as text and returns it
// as one text chunk. As on Windows, asking for a chunk past the last throws a COMException
// (FILTER_E_END_OF_CHUNKS), and asking for text past the end returns FILTER_E_NO_MORE_TEXT.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace DictTest.TextImporter
{
    [Flags]
    public enum IFILTER_INIT
    {
        NONE = 0,
        CANON_PARAGRAPHS = 1,
        HARD_LINE_BREAKS = 2,
        CANON_HYPHENS = 4,
        CANON_SPACES = 8,
        APPLY_INDEX_ATTRIBUTES = 16,
        APPLY_OTHER_ATTRIBUTES = 32,
        INDEXING_ONLY = 64,
        SEARCH_LINKS = 128,
        FILTER_OWNED_VALUE_OK = 512,
    }

    public enum CHUNKSTATE
    {
        CHUNK_TEXT = 0x1,
        CHUNK_VALUE = 0x2,
        CHUNK_FILTER_OWNED_VALUE = 0x4,
    }

    public enum CHUNK_BREAKTYPE
    {
        CHUNK_NO_BREAK = 0,
        CHUNK_EOW = 1,
        CHUNK_EOS = 2,
        CHUNK_EOP = 3,
        CHUNK_EOC = 4,
    }

    public struct STAT_CHUNK
    {
        public uint idChunk;
        public CHUNK_BREAKTYPE breakType;
        public CHUNKSTATE flags;
        public uint locale;
        public uint idChunkSource;
        public uint cwcStartSource;
        public uint cwcLenSource;
    }

    public interface IFilter
    {
        int Init(IFILTER_INIT grfFlags, int cAttributes, object[] aAttributes, ref uint pdwFlags);
        void GetChunk(out STAT_CHUNK pStat);
        int GetText(ref uint pcwcBuffer, StringBuilder awcBuffer);
    }

    /// <summary>The plain-text filter.</summary>
    public class CFilter : IFilter, IPersistFile
    {
        public const int FILTER_S_LAST_TEXT = 0x00041709;
        public const int FILTER_E_END_OF_CHUNKS = unchecked((int)0x80041700);
        public const int FILTER_E_NO_MORE_TEXT = unchecked((int)0x80041705);

        private string fileName;
        private string text = string.Empty;
        private uint chunk;
        private int position;

        public void Load(string pszFileName, int dwMode)
        {
            fileName = pszFileName;
            text = File.ReadAllText(pszFileName);
        }

        public int Init(IFILTER_INIT grfFlags, int cAttributes, object[] aAttributes, ref uint pdwFlags)
        {
            chunk = 0;
            position = 0;
            pdwFlags = 0;
            return 0;
        }

        public void GetChunk(out STAT_CHUNK pStat)
        {
            if (chunk > 0)
            {
                throw new COMException("No more chunks", FILTER_E_END_OF_CHUNKS);
            }
            chunk++;
            pStat = new STAT_CHUNK { idChunk = chunk, breakType = CHUNK_BREAKTYPE.CHUNK_NO_BREAK, flags = CHUNKSTATE.CHUNK_TEXT };
        }

        public int GetText(ref uint pcwcBuffer, StringBuilder awcBuffer)
        {
            if (position >= text.Length)
            {
                pcwcBuffer = 0;
                return FILTER_E_NO_MORE_TEXT;
            }
            int count = Math.Min((int)pcwcBuffer, text.Length - position);
            awcBuffer.Append(text, position, count);
            position += count;
            pcwcBuffer = (uint)count;
            return position >= text.Length ? FILTER_S_LAST_TEXT : 0;
        }

        public void GetClassID(out Guid pClassID)
        {
            pClassID = typeof(CFilter).GUID;
        }

        public int IsDirty()
        {
            return 1;
        }

        public void Save(string pszFileName, bool fRemember)
        {
        }

        public void SaveCompleted(string pszFileName)
        {
        }

        public void GetCurFile(out string ppszFileName)
        {
            ppszFileName = fileName;
        }
    }
}
