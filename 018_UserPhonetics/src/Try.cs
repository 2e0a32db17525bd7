namespace UserPhonetics
{
    /// <summary>
    /// The outcome of a conversion: success, or failure with its error text. It converts from and
    /// to bool.
    /// </summary>
    public class Try
    {
        public string Error { get; }

        public Try(string Error)
        {
            this.Error = Error;
        }

        public static implicit operator Try(bool Success) => new Try(Success ? null : "");

        public static implicit operator bool(Try Result) => Result.Error == null;
    }
}
