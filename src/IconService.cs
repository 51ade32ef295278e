using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace GameExplorerLite;

/// <summary>
/// Holt große Programm-Icons über die Windows-Shell
/// (löst genau wie der Explorer auch .lnk-Verknüpfungen auf).
/// </summary>
public static class IconService
{
    /// <summary>SIIGBF_ICONONLY – nur das Icon, kein Vorschaubild.</summary>
    private const int IconOnly = 0x0004;

    /// <summary>SIIGBF_BIGGERSIZEOK – ein größeres Bild als angefragt ist erlaubt.</summary>
    private const int BiggerSizeOk = 0x0001;

    /// <summary>
    /// Das größte verfügbare Icon der Datei – bei Verknüpfungen das Icon des Ziels.
    /// Gelingt die gewünschte Größe nicht, werden kleinere Größen probiert.
    /// </summary>
    public static BitmapSource? GetIcon(string path, int size = 256)
    {
        // Falls back to smaller sizes in this order; if the requested size is one of them it is
        // simply tried twice.
        foreach (var candidate in new[] { size, 96, 48, 32 })
        {
            var icon = TryShellIcon(path, candidate);
            if (icon is not null) return icon;
        }
        return null;
    }

    /// <summary>Icon der Datei über <c>IShellItemImageFactory</c> als fixierte Bitmap.</summary>
    private static BitmapSource? TryShellIcon(string path, int size)
    {
        try
        {
            var iid = typeof(IShellItemImageFactory).GUID;
            // PreserveSig = false turns a failing HRESULT into an exception, caught below as null.
            SHCreateItemFromParsingName(path, nint.Zero, ref iid, out var factory);
            try
            {
                // GetImage returns an HRESULT; anything other than 0 or a missing handle counts as
                // no icon.
                if (factory.GetImage(new NativeSize { Width = size, Height = size }, IconOnly | BiggerSizeOk, out var bitmap) != 0
                    || bitmap == nint.Zero)
                    return null;

                try
                {
                    var source = Imaging.CreateBitmapSourceFromHBitmap(
                        bitmap, nint.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    // Freezing makes the bitmap usable from other threads and lets it outlive the
                    // GDI handle.
                    if (source.CanFreeze) source.Freeze();
                    return source;
                }
                finally
                {
                    // CreateBitmapSourceFromHBitmap copies the pixels, so the HBITMAP must still
                    // be freed here or it leaks.
                    DeleteObject(bitmap);
                }
            }
            finally
            {
                // Released in finally so the COM object is released even when no image is
                // returned.
                Marshal.ReleaseComObject(factory);
            }
        }
        catch
        {
            return null;
        }
    }

    [DllImport("shell32.dll", CharSet = CharSet.Unicode, PreserveSig = false)]
    private static extern void SHCreateItemFromParsingName(
        string path, nint bindContext, [In] ref Guid riid,
        [MarshalAs(UnmanagedType.Interface)] out IShellItemImageFactory factory);

    [DllImport("gdi32.dll")]
    private static extern bool DeleteObject(nint handle);

    [ComImport]
    [Guid("bcc18b79-ba16-442f-80c4-8a59c30c463b")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    private interface IShellItemImageFactory
    {
        /// <summary>
        /// PreserveSig keeps the HRESULT as the return value instead of throwing.
        /// </summary>
        [PreserveSig]
        int GetImage(NativeSize size, int flags, out nint bitmap);
    }

    private struct NativeSize
    {
        public int Width;
        public int Height;
    }
}
