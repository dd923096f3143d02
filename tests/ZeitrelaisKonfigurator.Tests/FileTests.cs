/*
 * Exercises XmlFileParser directly, without the main window. A template embedded in the program is
 * copied to a temporary .ltr file, and the parser loads it, takes a KonfDataStruct and writes it
 * back with SaveFile. A second parser then reads the result. The tests cover a round trip in the
 * current template, how the older template is mapped, and files that are not configurations.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZeitrelaisKonfigurator.Tests
{
    public class FileTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "ltr-tests-" + Guid.NewGuid().ToString("N"));

        public FileTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        string Template(string version)
        {
            string path = Path.Combine(_dir, "template" + version + ".ltr");
            // The resource name is built from the version, so "40" and "20" pick different
            // embedded templates. The copy gives the parser a file of that format to load and then
            // overwrite.
            using (Stream template = typeof(MainForm).Assembly.GetManifestResourceStream("ZeitrelaisKonfigurator.FileTemplate" + version + ".xml"))
            using (Stream file = File.Create(path))
            {
                template.CopyTo(file);
            }
            return path;
        }

        [Fact]
        public void ASavedSetOpensWithEveryValue()
        {
            string path = Template("40");
            XmlFileParser parser = new XmlFileParser("caption", path, 0);
            XmlFileParser.KonfDataStruct kd = new XmlFileParser.KonfDataStruct();
            kd.globalNote = "Author: me\r\nDate: today";
            kd.devParSet = DevParSetTests.FullSet();
            parser.KonfData = kd;
            parser.SaveFile(path);

            XmlFileParser opened = new XmlFileParser("caption", path, 0);
            Assert.Equal("4.0", opened.XmlTemplateVersion);
            Assert.Equal(kd.globalNote, opened.KonfData.globalNote);
            DevParSet copy = new DevParSet();
            copy.Copy(opened.KonfData.devParSet, true);
            // Public fields are compared one by one through reflection, so a field added to
            // DevParSet is checked without changing the test.
            foreach (System.Reflection.FieldInfo field in typeof(DevParSet).GetFields())
            {
                Assert.Equal(field.GetValue(kd.devParSet), field.GetValue(copy));
            }
        }

        [Fact]
        public void AnOlderFileKeepsTheListPositionAndHasNoT4()
        {
            string path = Template("20");
            XmlFileParser parser = new XmlFileParser("caption", path, 0);
            XmlFileParser.KonfDataStruct kd = new XmlFileParser.KonfDataStruct();
            kd.devParSet = DevParSetTests.FullSet();
            kd.devParSet.ProdVar = 2;   // list position, as GetInputValuesFromOld stores it
            parser.KonfData = kd;
            parser.SaveFile(path);
            Assert.Contains("<ProdVar>2</ProdVar>", File.ReadAllText(path));

            // The older format writes ProdVar as given (2), but reading it back yields 3, so the
            // reader maps the stored list position to another value. T4 comes back as -1 and 0,
            // and the two flags as false, while T3Val and MinorVersion survive unchanged.
            DevParSet opened = new XmlFileParser("caption", path, 0).KonfData.devParSet;
            Assert.Equal(3, opened.ProdVar);
            Assert.Equal(-1, opened.T4Unit);
            Assert.Equal(0u, opened.T4Val);
            Assert.False(opened.CurrentOLSWDetectionDeactivate);
            Assert.False(opened.ChSyncDeact);
            Assert.Equal(kd.devParSet.T3Val, opened.T3Val);
            Assert.Equal(kd.devParSet.MinorVersion, opened.MinorVersion);
        }

        [Theory]
        [InlineData("")]
        [InlineData("<?xml version=\"1.0\"?><html/>")]
        public void AFileThatIsNoConfigurationIsRefused(string content)
        {
            string path = Path.Combine(_dir, "other.ltr");
            File.WriteAllText(path, content);
            XmlFileParser parser = null;
            // The constructor itself reports the refusal, so it runs inside Ui.Answer, which
            // presses OK on the single message. The parser is still built, with XmlDoc left null.
            var shown = Ui.Answer(() => parser = new XmlFileParser("caption", path, 0), null, "OK");
            Assert.Null(parser.XmlDoc);
            Assert.Contains("is not a configuration file", Assert.Single(shown));
        }
    }
}
