// Converts the native side's strings into managed ones.
internal static unsafe class TypeConverter
{
    // Reads a native UTF-16 string
    public static string ConvertFromUnistring(Draco.unistring* value)
    {
        if (value == null || value->mBuffer == null)
        {
            return string.Empty;
        }
        return new string(value->mBuffer, 0, (int)value->mLength);
    }
}
