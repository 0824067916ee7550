namespace ChromeController.Models
{
    /// <summary>
    /// The extension's answer to a command: Id of the command, State as in ResultState.
    /// </summary>
    public class Result
    {
        public string Id { get; set; }

        public int State { get; set; }

        public string Error { get; set; }
    }
}
