/*
 * Reads files packaged with the app. One method deserializes an XML file into type T, and the
 * other returns a file's raw text.
 */
using System.Xml.Serialization;

namespace M_AkkadianWriting;

public class MStorage
{
    public static async Task<T?> GetEmbeddedXML<T>(string file)
    {
        string data = string.Empty;
        try
        {
            using (Stream stream = await FileSystem.Current.OpenAppPackageFileAsync(file))
            using (TextReader reader = new StreamReader(stream))
            {
                var serializer = new XmlSerializer(typeof(T));
                return (T)serializer.Deserialize(reader);
            }

        }
        catch (Exception e)
        {
            // On any failure the user sees an alert with the exception, and the caller gets
            // default(T), which is null for reference types. data is never assigned, so the
            // alert's DATA part stays empty.
            await Shell.Current.DisplayAlert("Error", $"DATA: {data}\n{e}", "ok");
            return default(T);
        }
    }

    public static async Task<string> ReadEmbeddedFile(string file)
    {
        using (var stream = await FileSystem.Current.OpenAppPackageFileAsync(file))
        {
            if (stream == null) return null;

            var reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }
    }


}
