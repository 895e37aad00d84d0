namespace Common.View
{
    /// <summary>
    /// The Google map page's channel links: CHClickOnMap is raised when a channel of a device is
    /// clicked on the page.
    /// </summary>
    public static class GoogleMap
    {
        public static event DVoidCHNode CHClickOnMap;
    }
}
