using System;
using Ixnevia.ODK.Common.Attributes;
using IxneVia.BL.Interfaces.Enums;

namespace ODKv2API
{
    /// <summary>
    /// The <b>ixnevia.system.paths</b> object 
    /// </summary>
    /// See <see cref="IIxneviaODK2"/>
    public interface IIxneviaSystemPaths
    {
        /// <summary>
        /// % Program Files %
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.ProgramFiles)]
        string programFiles { get; }

        /// <summary>
        /// % Program Files (x86) %
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.ProgramFilesX86)]
        string programFilesX86 { get; }

        /// <summary>
        /// % common files %
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.CommonProgramFiles)]
        string commonFiles { get; }

        /// <summary>
        /// %CommonProgramFiles(x86)%
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.CommonProgramFilesX86)]
        string commonFilesX86 { get; }


        /// <summary>
        /// The file system directory that serves as a common repository for application-specific data that is used by all users.
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.CommonApplicationData)]
        string commonAppData { get; }

        /// <summary>
        /// %Desktop%
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.Desktop)]
        string desktop { get; }

        /// <summary>
        /// % Windows folder %
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.Windows)]
        string windows { get; }

        /// <summary>
        /// %WINDIR%\system32
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.System)]
        string system { get; }

        /// <summary>
        /// %WINDIR%\SysWoW64 (with system32 x86 content)
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.SystemX86)]
        string systemX86 { get; }

        /// <summary>
        /// The file system directory that serves as a common repository for documents
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.Personal)]
        string documents { get; }

        /// <summary>
        /// The file system directory that serves as a common repository for video
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.MyVideos)]
        string videos { get; }

        /// <summary>
        /// The file system directory that serves as a common repository for images.
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.MyPictures)]
        string pictures { get; }

        /// <summary>
        ///The file system directory that serves as a common repository for music
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.MyMusic)]
        string music { get; }

        /// <summary>
        /// The file system directory that serves as a repository for common documents
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.CommonDocuments)]
        string commonDocuments { get; }

        /// <summary>
        /// The file system directory that serves as a common repository for the user's favorite items.
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.Favorites)]
        string favorites { get; }

        /// <summary>
        /// A virtual folder that contains fonts.
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.Fonts)]
        string fonts { get; }

        /// <summary>
        /// The file system directory that contains the Start menu items.
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.StartMenu)]
        string startMenu { get; }

        /// <summary>
        /// The file system directory that contains application data for the local user.
        /// </summary>
        [SystemFolder(Environment.SpecialFolder.LocalApplicationData)]
        string localAppData { get; }

        /// <summary>
        /// Ixnevia folder
        /// </summary>
        [CustomFolder(CustomFolder.Ixnevia)]
        string ixneviaInstallation { get; }

        /// <summary>
        /// Ixnevia folder (with version)
        /// </summary>
        [CustomFolder(CustomFolder.IxneviaWithVersion)]
        string ixneviaInstallationWithVersion { get; }

        /// <summary>
        /// Ixnevia's obs binaries folder
        /// </summary>
        [CustomFolder(CustomFolder.ObsBin)]
        string obsBin { get; }
    }
}
