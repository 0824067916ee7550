using System;
using System.Linq;

namespace Examples
{
    // One example per library, chosen by the first argument: the static Run(string[]) of the class
    // named <argument>Example (case ignored), given the remaining arguments.
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            var examples = typeof(Program).Assembly.GetTypes().Where(t => t.Name.EndsWith("Example")).ToList();
            var name = args.Length > 0 ? args[0] + "Example" : "";
            var type = examples.FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
            if (type == null)
            {
                Console.WriteLine("usage: Examples <" + string.Join("|", examples.Select(t => t.Name.Substring(0, t.Name.Length - 7))) + "> [args]");
                return 1;
            }
            type.GetMethod("Run").Invoke(null, new object[] { args.Skip(1).ToArray() });
            return 0;
        }
    }
}
