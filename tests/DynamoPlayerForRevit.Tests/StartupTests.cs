using System;
using System.IO;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.UI;
using Dynamo.Applications;
using Xunit;

namespace DynamoPlayerForRevit.Tests
{
    /// <summary>The add-in's start: its command bindings, and the host language as ISO codes.</summary>
    public class StartupTests
    {
        private static readonly string[] Commands = { "ID_PLAYLIST_DYNAMO", "ID_STEEL_PLAYLIST_DYNAMO", "ID_ANALYTICAL_AUTOMATION_PLAYLIST_DYNAMO" };

        /// <summary>Starts the add-in as the host does, with the player program's folder set as given.</summary>
        private static (HostSession, Result) Start(string programFolder)
        {
            // Set process-wide. The add-in looks for the player program below this folder.
            Environment.SetEnvironmentVariable("ProgramW6432", programFolder);
            var session = new HostSession();
            UIControlledApplication ui = session.CreateUIControlledApplication();
            // DynamoRevitApp starts first on the same UI application, before the player add-in.
            new DynamoRevitApp().OnStartup(ui);
            // The add-in type is created by name; true lets a non-public constructor be used.
            var addIn = (IExternalApplication)Activator.CreateInstance(Type.GetType("DynamoPlayerForRevit.DynamoPlayerApplication, DynamoPlayerForRevit"), true);
            return (session, addIn.OnStartup(ui));
        }

        /// <summary>What posting each player command does with no document open.</summary>
        private static string PostAll(HostSession session)
        {
            var done = new System.Collections.Generic.List<string>();
            foreach (string name in Commands)
            {
                session.UIApplication.PostCommand(RevitCommandId.LookupCommandId(name));
                // Runs what was posted and collects one result line per command.
                done.AddRange(session.RunPostedCommands());
            }
            return string.Join("; ", done);
        }

        [Fact]
        public void PlayerCommandsAreBoundOnlyWhenThePlayerProgramExists()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The exact path where the add-in expects the player program.
            string program = Path.Combine(folder, "Autodesk", "AECGenerativeDesign 2024", "GenerativeDesignClient", "GenerativeDesign.exe");

            (HostSession without, Result result) = Start(folder);
            Assert.Equal(Result.Succeeded, result);
            // A missing program still starts Succeeded, but it writes to the journal and binds no
            // commands.
            Assert.Contains("Missing Dynamo Player Application expected at : " + program, HostUser.Journal);
            Assert.Equal("ID_PLAYLIST_DYNAMO: no such command; ID_STEEL_PLAYLIST_DYNAMO: no such command; ID_ANALYTICAL_AUTOMATION_PLAYLIST_DYNAMO: no such command", PostAll(without));

            Directory.CreateDirectory(Path.GetDirectoryName(program));
            // An empty file is enough; only its existence counts.
            File.WriteAllText(program, "");
            (HostSession with, Result started) = Start(folder);
            Assert.Equal(Result.Succeeded, started);
            // Bound: CanExecute answers, and with no document the player is not available.
            Assert.Equal("ID_PLAYLIST_DYNAMO: not available; ID_STEEL_PLAYLIST_DYNAMO: not available; ID_ANALYTICAL_AUTOMATION_PLAYLIST_DYNAMO: not available", PostAll(with));
        }

        [Fact]
        public void HostLanguageMapsToLanguageAndTwoLetterCountry()
        {
            var session = new HostSession();
            UIControlledApplication ui = session.CreateUIControlledApplication();
            // Both are overwritten by each call.
            string lang = "", country = "";

            session.Application.Language = LanguageType.Chinese_Traditional;
            RevitPlayerUtils.ConvertRevitLanguageToISOcodes(ui, ref lang, ref country);
            Assert.Equal(("zh", "TW"), (lang, country));

            // A language without a mapping falls back to en-US.
            session.Application.Language = LanguageType.Hungarian;   // not listed: en-US
            RevitPlayerUtils.ConvertRevitLanguageToISOcodes(ui, ref lang, ref country);
            Assert.Equal(("en", "US"), (lang, country));
        }
    }
}
