// Stand-in for the DisplayMetricsAndroid plugin: the display metrics of a plain 1080x1920, 420 dpi Android phone.
public static class DisplayMetricsAndroid
{
    public static float Density => 2.625f;
}
