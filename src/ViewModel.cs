/*
 * Loads texture names and the files that contain them from p4TextureList.xml beside the
 * executable, then marks each name as in game when SceneXmlTextureReport.xml has a Name element
 * whose value attribute equals the lower-cased name. The constructor runs getData once. After
 * that, setting Filter or OnlyInGame raises a change notice for FileNamesFiltered, which rebuilds
 * its list from FileNames on every read. Choosing a SelectedTextureName also publishes that name's
 * files through SelectedName_Paths. All notices go through OnPropertyChanged to PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Xml;

namespace TextureReportViewer
{
    class ViewModel : INotifyPropertyChanged
    {
        TextureName selectedTextureName;
        bool onlyInGame = false;
        string filter;
        List<TexturePath> _SelectedName_Paths;
        public TextureName SelectedTextureName
        {
            get
            {
                return selectedTextureName;
            }
            set
            {
                selectedTextureName = value;
                // A null selection clears the path list instead of throwing. Otherwise
                // SelectedName_Paths refers to the same list object as the name's files.
                SelectedName_Paths = value == null ? null : value.files;
                OnPropertyChanged("SelectedTextureName");
            }
        }
        public bool OnlyInGame
        {
            get
            {
                return this.onlyInGame;
            }
            set
            {
                this.onlyInGame = value;
                // The notice names the derived list rather than OnlyInGame itself, so bindings
                // re-read FileNamesFiltered.
                OnPropertyChanged("FileNamesFiltered");
            }
        }
        public string Filter
        {
            get
            {
                return this.filter;
            }
            set
            {
                this.filter = value;
                OnPropertyChanged("FileNamesFiltered");
            }
        }
        public List<TextureName> FileNames { get; set; }
        /// <summary>
        /// Contains here is ordinal and case-sensitive. For example, with Filter "wall" and
        /// OnlyInGame true, "Wall_01" is dropped, while an in-game "brickwall" is kept.
        /// </summary>
        public List<TextureName> FileNamesFiltered
        {
            get
            {
                if (OnlyInGame)
                {
                    // A null Filter means no text filtering. An empty string also keeps every
                    // name, because Contains("") is true.
                    if (this.Filter == null)
                        return this.FileNames.Where(tName => tName.isInGame == OnlyInGame).ToList();
                    return this.FileNames.Where(tName => (tName.name.Contains(this.Filter) && tName.isInGame == OnlyInGame)).ToList();
                }
                else
                {
                    // ToList returns a new list even when nothing is filtered, so callers cannot
                    // change FileNames through it.
                    if (this.Filter == null)
                        return this.FileNames.ToList();
                    return this.FileNames.Where(tName => (tName.name.Contains(this.Filter))).ToList();
                }
            }

        }
        public List<TexturePath> SelectedName_Paths
        {
            get
            {
                return _SelectedName_Paths;
            }
            set
            {
                _SelectedName_Paths = value;
                OnPropertyChanged("SelectedName_Paths");
            }
        }
        List<string> sceneReport;
        public List<string> SceneReport
        {
            get
            {
                return sceneReport;
            }
            set
            {
                sceneReport = value;
                OnPropertyChanged("SceneReport");
            }
        }

        public ViewModel()
        {
            FileNames = new List<TextureName>();
            // This is set before getData runs, so the notice fires with no subscribers. FileNames
            // must already exist before any read of FileNamesFiltered.
            OnlyInGame = true;
            getData();
        }

        private void getData()
        {
            XmlDocument xmlDoc = new XmlDocument();
            string filepath = AppDomain.CurrentDomain.BaseDirectory + "p4TextureList.xml";
            // Load throws if the file is missing or malformed, and the exception leaves the
            // constructor.
            xmlDoc.Load(filepath);

            // Get List Of Texture Names
            foreach (XmlElement mainNode in xmlDoc.DocumentElement.SelectNodes("Name"))
            {
                TextureName texName = new TextureName(mainNode.GetAttribute("value"));
                FileNames.Add(texName); //Top of the Info Tree

                // Loop through each File that Contains the Texture Name
                foreach (XmlElement node in mainNode.SelectNodes("File"))
                {
                    TexturePath texPath = new TexturePath(node.InnerText);
                    texName.files.Add(texPath);
                }
            }

            // Sort the FileNames Alphabetically
            FileNames = FileNames.OrderBy(o => o.name).ToList();

            // Look through the new Scene Texture Report and Search for the Texture Names
            {
                var sceneReportDoc = new XmlDocument();
                sceneReportDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "SceneXmlTextureReport.xml");
                foreach (var texNode in FileNames)
                {
                    // The lower-cased name is compared with exact equality, so a report value
                    // containing upper-case letters never matches. Each name rescans every report
                    // Name node, so the cost grows with names times report entries.
                    var lowerName = texNode.name.ToLower();
                    var reportNode = sceneReportDoc.DocumentElement.SelectNodes("Name").OfType<XmlElement>().FirstOrDefault(e => e.GetAttribute("value") == lowerName);
                    if (reportNode != null)
                    {
                        texNode.isInGame = true;
                    }
                    else
                    {
                        texNode.isInGame = false;
                    }
                }
            }
        } //end getData

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
