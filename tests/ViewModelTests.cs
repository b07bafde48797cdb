/*
 * Checks a ViewModel built with no arguments. The tests cover the sorted names it loads, how the
 * name filter and the in-game flag narrow them, and how selecting a name exposes its path list.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace TextureReportViewer.Tests
{
    public class ViewModelTests
    {
        static string[] Names(List<TextureName> list)
        {
            return list.Select(t => t.name).ToArray();
        }

        [Fact]
        public void LoadsNamesSortedWithFilesAndInGameFlags()
        {
            var model = new ViewModel();

            Assert.Equal(new[] { "Brick_Wall", "Old_Stone", "Wood_Floor" }, Names(model.FileNames));
            // Flags follow the sorted order: Brick_Wall and Wood_Floor are in game, Old_Stone is
            // not.
            Assert.Equal(new[] { true, false, true }, model.FileNames.Select(t => t.isInGame));
            Assert.Equal(new[] { "//depot/Scenes/House.xml", "//depot/Scenes/Barn.xml" },
                model.FileNames[2].files.Select(f => f.ToString()));
        }

        [Fact]
        public void FiltersByInGameAndCaseSensitiveName()
        {
            var model = new ViewModel();
            var raised = new List<string>();
            model.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            // With no changes yet, only in-game names appear, so OnlyInGame starts true.
            Assert.Equal(new[] { "Brick_Wall", "Wood_Floor" }, Names(model.FileNamesFiltered));
            model.Filter = "o";
            Assert.Equal(new[] { "Wood_Floor" }, Names(model.FileNamesFiltered));
            model.OnlyInGame = false;
            Assert.Equal(new[] { "Old_Stone", "Wood_Floor" }, Names(model.FileNamesFiltered));
            model.Filter = "wood";
            // Wood_Floor no longer matches because "wood" differs in case.
            Assert.Empty(model.FileNamesFiltered);
            model.Filter = "";
            Assert.Equal(3, model.FileNamesFiltered.Count);
            // Each of the four setter calls raises exactly one FileNamesFiltered notification.
            Assert.Equal(Enumerable.Repeat("FileNamesFiltered", 4), raised);
        }

        [Fact]
        public void SelectingANameShowsItsFiles()
        {
            var model = new ViewModel();

            model.SelectedTextureName = model.FileNames[0];
            // Same requires the very list instance, not an equal copy.
            Assert.Same(model.FileNames[0].files, model.SelectedName_Paths);
            model.SelectedTextureName = null;
            Assert.Null(model.SelectedName_Paths);
        }
    }
}
