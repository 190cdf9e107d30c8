/*
 * Holds three language codes as read-only static strings.
 */
namespace net.ralmero.rcsdk.model {
    class CustomerLanguageType {

        public static readonly string CATALAN = "ca";
        public static readonly string SPANISH = "es";
        public static readonly string ENGLISH = "en";
    }
}
