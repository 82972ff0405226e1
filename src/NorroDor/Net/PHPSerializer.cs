namespace NorroDor.Net
{
    /// <summary>
    /// Serializer of the PHP-serialized format of the older street database API; the panel now reads JSON.
    /// </summary>
    public class PHPSerializer
    {
    }
}
