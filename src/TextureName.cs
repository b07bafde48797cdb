/*
 * Holds one texture name, a flag saying whether it is in game, and the list of file paths where
 * the name appears. ToString returns the bare name.
 */
using System.Collections.Generic;

namespace TextureReportViewer
{
    class TextureName
    {
        public string name;
        public bool isInGame;
        public List<TexturePath> files = new List<TexturePath>();

        public TextureName(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
