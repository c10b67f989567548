// Stand-in for the phone's launcher: starts the app's launcher activity on the Android stand-in, runs each
// action given (a tab's label selects that tab, click:ID clicks the view with that id) and prints the screen
// after the start and after each action. An exception out of the app ends it with exit code 1, as a crash would.
using System;
using System.IO;
using System.Reflection;
using Android.Host;

namespace Launcher
{
    public static class Program
    {
        public static int Main(string[] args) => Run(args, Console.Out);

        public static int Run(string[] actions, TextWriter output)
        {
            try
            {
                Phone.Start(Assembly.Load("cpu"), intent =>
                    output.WriteLine("intent: action " + intent.Action + ", data " + intent.Data + ", flags " + intent.Flags));
                Phone.Drain();
                output.Write(Phone.Screen());
                foreach (var action in actions)
                {
                    output.WriteLine("> " + action);
                    if (action.StartsWith("click:")) Phone.Click(action.Substring("click:".Length));
                    else Phone.SelectTab(action);
                    Phone.Drain();
                    output.Write(Phone.Screen());
                }
                return 0;
            }
            catch (Exception e)
            {
                output.WriteLine(e);
                return 1;
            }
        }
    }
}
