// Stand-ins for three assets the scripts use: NGUI's UISprite (shown or not), Master Audio's
// MasterAudio and PlaylistController (their volumes; src/PlayListController.cs is the project's
// own class), and the Launchie namespaces, which the scripts only import.
using UnityEngine;

public class UISprite : MonoBehaviour { }

public class MasterAudio : MonoBehaviour
{
    public float masterAudioVolume = 1f;
}

public class PlaylistController : MonoBehaviour
{
    public float playlistVolume = 1f;
    public void UpdateMasterVolume()
    {
        foreach (AudioSource source in GetComponents<AudioSource>()) source.volume = playlistVolume;
    }
}

namespace Launchie { internal static class Imported { } }

namespace Launchie.Core { internal static class Imported { } }
