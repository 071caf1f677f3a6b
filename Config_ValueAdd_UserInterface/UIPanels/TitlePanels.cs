namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// Title of the memory switch page.
    /// </summary>
    public class MemSwSettingsPanel : TitlePanel { }

    /// <summary>
    /// Title of the port emulator page.
    /// </summary>
    public class PortEmulatorPanel : TitlePanel { }

    /// <summary>
    /// Title of the common data summary page.
    /// </summary>
    public class CommonDataPanel : TitlePanel { }

    /// <summary>
    /// Title of the image list page.
    /// </summary>
    public class ImageListPanel : TitlePanel { }

    /// <summary>
    /// Title of the logos and coupons page.
    /// </summary>
    public class LogoPanel : TitlePanel { }

    /// <summary>
    /// Title of the text processing page.
    /// </summary>
    public class TextProcessingPanel : TitlePanel { }

    /// <summary>
    /// Title of the value-add page of an "opt" launch.
    /// </summary>
    public class SelectValueAddPanel : TitlePanel { }
}
