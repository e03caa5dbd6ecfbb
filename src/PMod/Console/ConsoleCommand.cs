namespace PMod.Console {
    public interface ConsoleCommand {
        string GetName();
        string GetHelp();
        /// <summary>
        /// The argument is the text after the name and may be empty.
        /// </summary>
        void Run(ConsoleOutput output, string argument);
    }
}
