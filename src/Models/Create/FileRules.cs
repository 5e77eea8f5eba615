namespace NFTMarket.Customer.Web.Shared.Models.Create;

/// <summary>
/// To maintain the list of acceptable file types for NFTs, should match the rules in the backend.
/// Also has spot for max file size should we want
/// </summary>
public class FileRules
{
    /// <summary>
    /// image file types that we can resize to 480px to help with browser performance on mint prefs and collection lists, etc.
    /// </summary>
    public static List<string> FileTypesImageCanResize { get; set; } = new List<string> { "gif", "jpg", "jpeg", "png", "webp" };

    /// <summary>
    /// svg do not need resizing
    /// </summary>
    public static List<string> FileTypesImageCannotResize { get; set; } = new List<string> { "svg" };

    /// <summary>
    /// Builds a new list on each read, so adding to the returned list never changes the static
    /// sources.
    /// </summary>
    public static List<string> FileTypesImage
    {
        get
        {
            var list = new List<string>();

            list.AddRange(FileTypesImageCanResize);
            list.AddRange(FileTypesImageCannotResize);

            return list;
        }
    }

    public static List<string> FileTypesAudio { get; set; } = new List<string> { "mp3", "ogg", "wav" };

    public static List<string> FileTypesVideo { get; set; } = new List<string> { "mp4", "webm" };

    /// <summary>
    /// Anything shown using an iframe, due to limited client side support
    /// </summary>
    public static List<string> FileTypesDocuments { get; set; } = new List<string> { "pdf" };


    /// <summary>
    /// Holds only the video types; the list is rebuilt on every read.
    /// </summary>
    public static List<string> FileTypesAnimation
    {
        get
        {
            var listAnimationHtml = new List<string>();

            listAnimationHtml.AddRange(FileTypesVideo);

            return listAnimationHtml;
        }
    }

    /// <summary>
    /// All file types combined
    /// </summary>
    public static List<string> FileTypesAll
    {
        get
        {
            var listAll = new List<string>();

            // Order is images, video, audio, documents; 3D types are not included, so
            // FileTypesString never lists .glb or .gltf.
            listAll.AddRange(FileTypesImage);
            listAll.AddRange(FileTypesVideo);
            listAll.AddRange(FileTypesAudio);
            listAll.AddRange(FileTypesDocuments);

            return listAll;
        }
    }

    public static List<string> FileTypes3D { get; set; } = new List<string> { "glb", "gltf" };

    /// <summary>
    /// For example "gif" and "svg" become ".gif, .svg" in the joined text.
    /// </summary>
    public static string FileTypesString
    {
        get
        {
            return string.Join(", ", FileTypesAll.Select(a => $".{a}"));
        }
    }

    public static string FileTypesImagesString
    {
        get
        {
            return string.Join(", ", FileTypesImage.Select(a => $".{a}"));
        }
    }

    /// <summary>
    /// Null or blank input returns false; any other non-image extension, including an unknown one,
    /// returns true.
    /// </summary>
    public static bool IsNeedsCoverImage(string fileType)
    {
        if (string.IsNullOrWhiteSpace(fileType))
        {
            return false;
        }

        // Strips one leading dot so ".png" and "png" match the same entry; the comparison stays
        // case-sensitive, so "PNG" counts as needing a cover.
        var fileTypeClean = fileType.StartsWith(".")
            ? fileType.Remove(0, 1)
            : fileType;

        var isInCoverImageTypes = FileTypesImage.Contains(fileTypeClean);

        return isInCoverImageTypes == false;
    }
}
