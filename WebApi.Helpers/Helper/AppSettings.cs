namespace WebApi.Helpers.Helper
{
    /// <summary>
    /// AppSettings Model, for the appsettings.Development.json file
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// Both the expiry day counts are kept as strings, so whoever uses them must parse them.
        /// </summary>
        public string Secret { get; set; }
        public string JwtExpireDays { get; set; }
        public string JwtIssuer { get; set; }
        public string encryptionKey { get; set; }
        public string maxEncryptionKeyUsageDays { get; set; }
    }
}
