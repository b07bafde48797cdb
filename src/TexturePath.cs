/*
 * Wraps one file path so that ToString returns that path unchanged.
 */
namespace TextureReportViewer
{
    class TexturePath
    {
        string path;

        public TexturePath(string path)
        {
            this.path = path;
        }

        public override string ToString()
        {
            return path;
        }
    }
}
