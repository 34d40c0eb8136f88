/*
 * Builds and applies the updater's command-line specification. InitCommandLineManager registers
 * each accepted option with the CommandLineManager through AddOptionToSpecifications.
 * ParseArguments later passes the arguments to the manager's InitializeArguments and turns its two
 * exception types into negative return codes. When the first token does not start with '-', the
 * arguments are taken as the older semicolon-separated layout, and TranslateCommandLineArguments
 * rewrites them into dash options before parsing. PromptsToString supplies the list of Prompts
 * names that appears in the help text of the prompts option.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using appupdatercommon.utilities;
using appupdatercore.models;

namespace appupdatercore.utility
{
    public class CommandLineHelper
    {
        /// <summary>
        /// Returns an error code, which must be 0 (zero) for "no errors. OK to execute".
        /// This function also alters the manager variable.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static int ParseArguments(CommandLineManager manager, string[] args)
        {
            // With no arguments the manager is not touched and 0 is returned, so starting without
            // arguments counts as valid.
            if (args.Length == 0)
            {
                return 0;
            }


            string[] translatedArgs;
            // The format is decided from the first token alone. "c;123" goes through translation,
            // while "-c 123" is passed on unchanged.
            if (args.Length > 0 && !args[0].StartsWith("-"))
            {
                // this command line needs to be translated from the old AU command line
                // into the new specification
                translatedArgs = TranslateCommandLineArguments(args);
            }
            else
            {
                // this command line is already in the proper format
                translatedArgs = args;
            }

            try
            {
                // Only CommandLineException and IncompattibleCommandLineOptionsException become
                // return codes; any other exception thrown by the manager leaves this method
                // uncaught.
                manager.InitializeArguments(translatedArgs);
            }
            catch (CommandLineException ex)
            {
                Logger.Instance.Error(ex.Message);
                // -13 marks a CommandLineException and -14 below marks a clash between options
                // declared incompatible. In both cases the message is logged first, and any
                // nonzero result means the command line must not be executed.
                return -13;
            }
            catch (IncompattibleCommandLineOptionsException ex)
            {
                Logger.Instance.Error(ex.Message);
                return -14;
            }

            return 0;
        }

        /// <summary>
        /// Helper function to translate from old command line format (semicolon separated)
        /// into the new format (space separated):
        /// -[options] [build ID] -name [name] -path [path] -show
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private static string[] TranslateCommandLineArguments(IEnumerable<string> args)
        {
            List<string> outArgs = new List<string>();
            string line = "";
            foreach (string arg in args)
            {
                // The tokens are joined back together with single spaces, because the shell split
                // the old semicolon string at spaces. A value such as "My App" therefore comes
                // back whole.
                line += (line.Length > 0 ? " " : "") + arg;
            }

            // The old layout is positional: block 0 holds the options, 1 the build ID, 2 the name,
            // 3 the path and 4 the show flag. Example: "c;12345;My App;C:\Games;true" becomes -c
            // 12345 -name My App -path C:\Games -show.
            string[] blocks = line.Split(new char[] { ';' });
            // Options inside block 0 are separated by '-', so "c-x" gives "c" and "x", which are
            // re-prefixed below to "-c" and "-x".
            string[] optionBlocks = blocks[0].Split(new char[] { '-' });

            foreach (string op in optionBlocks)
            {
                outArgs.Add("-" + op);
            }

            if (blocks.Length >= 2)
            {
                // The build ID is inserted directly after the first option and so becomes that
                // option's argument. For example, ["-c","-x"] plus "12345" becomes
                // ["-c","12345","-x"].
                outArgs.Insert(1, blocks[1]);
            }

            // A block that is missing, empty or a literal pair of quotes means no name is given;
            // the same test gates the path below.
            if (blocks.Length >= 3 && !string.IsNullOrEmpty(blocks[2]) && blocks[2] != "\"\"")
            {
                outArgs.Add("-name");
                outArgs.Add(blocks[2]);
            }

            if (blocks.Length >= 4 && !string.IsNullOrEmpty(blocks[3]) && blocks[3] != "\"\"")
            {
                outArgs.Add("-path");
                outArgs.Add(blocks[3]);
            }

            // -show is added only when block 4 equals "true", ignoring case; any other value
            // leaves the show flag off.
            if (blocks.Length >= 5 && !string.IsNullOrEmpty(blocks[4]) && blocks[4] != "\"\"" && blocks[4].ToLowerInvariant() == "true")
            {
                outArgs.Add("-show");
            }

            // The array holds only dash options and their values, ready for InitializeArguments in
            // ParseArguments.
            return outArgs.ToArray();
        }

        /// <summary>
        /// Registers every option the updater accepts, creating a new CommandLineOption for each
        /// and reusing one local variable to hold it. The eight action options c, d, h, r, x, i,
        /// auluac and debugui each list the other seven as incompatible, so no two of them are
        /// meant to appear together.
        /// </summary>
        public static void InitCommandLineManager(CommandLineManager manager)
        {
            CommandLineOption option;

            // Each option takes a short name, a long name and help text. ShowInHelp false keeps an
            // option out of the help listing, but it is still registered like the rest.
            option = new CommandLineOption("c", "check", "Checks if an update is available by using the passed build ID.")
            {
                ShowInHelp = true,
                IncompatibleOptions = new List<string>(){
                    "h",
                    "d",
                    "r",
                    "x",
                    "i",
                    "auluac",
                    "debugui"
                },
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Required
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("d", "download", "Resolves the passed build ID, downloads and installs the update.")
            {
                ShowInHelp = true,
                IncompatibleOptions = new List<string>(){
                    "h",
                    "c",
                    "r",
                    "x",
                    "i",
                    "auluac",
                    "debugui"
                },
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Required
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("h", "hint", "Resolves the passed build ID and checks if an update is available.")
            {
                ShowInHelp = true,
                IncompatibleOptions = new List<string>(){
                    "c",
                    "d",
                    "r",
                    "x",
                    "i",
                    "auluac",
                    "debugui"
                },
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Required
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("r", "relative", "Downloads and installs an update by using the passed build ID.")
            {
                ShowInHelp = true,
                IncompatibleOptions = new List<string>(){
                    "h",
                    "d",
                    "c",
                    "x",
                    "i",
                    "auluac",
                    "debugui"
                },
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Required
            };
            manager.AddOptionToSpecifications(option);

            // x is the only action option whose argument is Optional; the other seven actions
            // require an argument.
            option = new CommandLineOption("x", "crashsoupdate", "Checks for updates using the registry, and downloads and installs them if present.")
            {
                ShowInHelp = false,
                IncompatibleOptions = new List<string>(){
                    "h",
                    "d",
                    "c",
                    "r",
                    "i",
                    "auluac",
                    "debugui"
                },
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Optional
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("i", "install", "Installs updates based on the provided build ID.")
            {
                ShowInHelp = true,
                IncompatibleOptions = new List<string>(){
                    "h",
                    "d",
                    "c",
                    "r",
                    "x",
                    "auluac",
                    "debugui"
                },
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Required
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("auluac", "aulauncher-uac-callback", "Run as administrator, validate the callback (AULauncher) by its certificate and execute it.")
            {
                ShowInHelp = false,
                IncompatibleOptions = new List<string>(){
                    "h",
                    "d",
                    "c",
                    "r",
                    "i",
                    "x",
                    "debugui"
                },
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Required
            };
            manager.AddOptionToSpecifications(option);

            // No incompatibilities are declared for name, path or show, either by these options or
            // by any action against them.
            option = new CommandLineOption("n", "name", "Specifies the name of the application which is getting updated. This name will be displayed in the updater.")
            {
                ShowInHelp = true,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Required
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("p", "path", "Specifies the install path to the application to be updated.")
            {
                ShowInHelp = true,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Required
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("s", "show", "Determines whether the updater window will be shown. If this argument is not present, updater will run in the system tray.")
            {
                ShowInHelp = true,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.None
            };
            manager.AddOptionToSpecifications(option);

            // silent and show are both registered with no conflict declared between them.
            option = new CommandLineOption("silent", "silent", "Determines whether the updater window will be shown. If this argument is present, updater will run in the system tray.")
            {
                ShowInHelp = true,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.None
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("m", "managed", "Specifies that the check for managed environment should be skipped.")
            {
                ShowInHelp = true,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.None
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("ci", "cert-install", "\tInstructs AU to install all certificates in the named certificate group.")
            {
                ShowInHelp = false,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Required
            };
            manager.AddOptionToSpecifications(option);

            // The help text is built once, at registration, from the current Prompts names.
            // prompts excludes both auto and prompt, and each of those lists prompts in return;
            // auto and prompt declare no conflict with each other.
            option = new CommandLineOption("prompts", "prompts", "Specifies which prompts should be used: " + PromptsToString())
            {
                ShowInHelp = true,
                IncompatibleOptions = new List<string>() {"auto", "prompt"},
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Required
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("prompt", "prompt", "Prompt the user on exit if no update exists.")
            {
                ShowInHelp = true,
                IncompatibleOptions = new List<string>() {"prompts"},
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.None
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("auto", "automate", "Run in automated mode so user is not prompted.")
            {
                ShowInHelp = true,
                IncompatibleOptions = new List<string>() {"prompts"},
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.None
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("precheck", "precheck", "Prompt the user if the they don't make the requirements.")
            {
                ShowInHelp = true,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.None
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("billboard", "billboard", "Displays the default and download billboards.")
            {
                ShowInHelp = true,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.None
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("archive", "archive", "Displays the default and download billboards.")
            {
                ShowInHelp = true,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.None
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("proxy", "proxy", "Defines the proxy settings to use to connect to the Internet.")
            {
                ShowInHelp = false,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Required
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("vo", "viewopts", "Defines extended view options.")
            {
                ShowInHelp = false,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Required
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("dmic", "disablemultipleinstancecheck", "Allows multiple instances of the application to be run.")
            {
                ShowInHelp = false,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.None
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("check-run-again", "check-run-again", "Defines that the application should return the exit code to RunAgain if installation does not complete.")
            {
                ShowInHelp = false,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.None
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("terminate", "terminate", "Specifies that the application should exit immediatly after launching the first installation process.")
            {
                ShowInHelp = false,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.None
            };
            manager.AddOptionToSpecifications(option);

            option = new CommandLineOption("debugpause", "debugpause", "Displays a message allowing the debugger to attach.")
            {
                ShowInHelp = false,
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.None
            };
            manager.AddOptionToSpecifications(option);

            // debugui requires an argument and shares the mutual exclusion of the seven other
            // action options.
            option = new CommandLineOption("debugui", "debugui", "Displays the UI in the simulated specified state.")
            {
                ShowInHelp = false,
                IncompatibleOptions = new List<string>(){
                    "r",
                    "h",
                    "d",
                    "c",
                    "i",
                    "x",
                    "auluac"
                },
                ArgumentRequirement = CommandLineOption.ArgumentRequirements.Required
            };
            manager.AddOptionToSpecifications(option);
        }

        /// <summary>
        /// Joins the Prompts names with commas and no spaces, in the order Enum.GetValues returns
        /// them, which is sorted by underlying value. An enum with members A and B gives "A,B".
        /// </summary>
        private static String PromptsToString()
        {
            StringBuilder s = new StringBuilder();
            foreach (Prompts promptsEnum in Enum.GetValues(typeof (Prompts)))
            {
                // A comma goes before every name except the first, so no separator is left at the
                // end.
                if (s.Length > 0)
                    s.Append(",");
                s.Append(promptsEnum.ToString());
            }

            return s.ToString();
        }
    }
}
