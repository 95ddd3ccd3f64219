namespace Milelin.model
{
    public class tdata
    {
        // The chapter list, loaded by SplashPage and paired into rows by MainContent.
        public static datalist totaldata { get; set; }
    }
}
