/*
 * Integer-backed enums for platform request and response values. Each member carries a
 * DescriptionAttribute holding an upper-case, underscore-separated code, which reflection can read
 * to map between enum values and those text codes. Every value is written out, so reordering
 * members keeps their numbers, while renumbering changes what a stored or passed integer means.
 * Unknown is not always 0, so the zero default differs from enum to enum.
 */
using System;
using System.ComponentModel;

namespace Oculus.Platform
{
  /// <summary>
  /// Unknown is 0, so an unset field of this type reads as Unknown.
  /// </summary>
  public enum AbuseReportType : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("OBJECT")]
    Object = 1,
    [System.ComponentModel.DescriptionAttribute("USER")]
    User = 2,
  }

  /// <summary>
  /// Unknown is 0 and so the default; Simple, Bitfield and Count follow at 1 to 3.
  /// </summary>
  public enum AchievementType : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("SIMPLE")]
    Simple = 1,
    [System.ComponentModel.DescriptionAttribute("BITFIELD")]
    Bitfield = 2,
    [System.ComponentModel.DescriptionAttribute("COUNT")]
    Count = 3,
  }

  /// <summary>
  /// Ok is 1, so a zero value means Unknown rather than success.
  /// </summary>
  public enum CloudStorageUpdateStatus : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("OK")]
    Ok = 1,
    [System.ComponentModel.DescriptionAttribute("BETTER_VERSION_STORED")]
    BetterVersionStored = 2,
    [System.ComponentModel.DescriptionAttribute("MANUAL_MERGE_REQUIRED")]
    ManualMergeRequired = 3,
  }

  /// <summary>
  /// Unknown is last at 3, so default(KeyValuePairType) is String, not Unknown.
  /// </summary>
  public enum KeyValuePairType : int
  {
    [System.ComponentModel.DescriptionAttribute("STRING")]
    String = 0,
    /// <summary>
    /// The code here is INTEGER while the member is Int, so a lookup by member name would not match
    /// the text code.
    /// </summary>
    [System.ComponentModel.DescriptionAttribute("INTEGER")]
    Int = 1,
    [System.ComponentModel.DescriptionAttribute("DOUBLE")]
    Double = 2,
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 3,
  }

  /// <summary>
  /// Unknown is 0 and the default; real launch kinds start at 1.
  /// </summary>
  public enum LaunchType : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("NORMAL")]
    Normal = 1,
    [System.ComponentModel.DescriptionAttribute("INVITE")]
    Invite = 2,
    [System.ComponentModel.DescriptionAttribute("COORDINATED")]
    Coordinated = 3,
    [System.ComponentModel.DescriptionAttribute("DEEPLINK")]
    Deeplink = 4,
  }

  /// <summary>
  /// Unknown is 2 here, so the zero default is None.
  /// </summary>
  public enum LeaderboardFilterType : int
  {
    [System.ComponentModel.DescriptionAttribute("NONE")]
    None = 0,
    [System.ComponentModel.DescriptionAttribute("FRIENDS")]
    Friends = 1,
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 2,
  }

  /// <summary>
  /// Unknown is 3, so the zero default is Top.
  /// </summary>
  public enum LeaderboardStartAt : int
  {
    [System.ComponentModel.DescriptionAttribute("TOP")]
    Top = 0,
    [System.ComponentModel.DescriptionAttribute("CENTERED_ON_VIEWER")]
    CenteredOnViewer = 1,
    [System.ComponentModel.DescriptionAttribute("CENTERED_ON_VIEWER_OR_TOP")]
    CenteredOnViewerOrTop = 2,
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 3,
  }

  /// <summary>
  /// Unknown is 0; the audience kinds run from Public at 1 to OnlyMe at 3.
  /// </summary>
  public enum LivestreamingAudience : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("PUBLIC")]
    Public = 1,
    [System.ComponentModel.DescriptionAttribute("FRIENDS")]
    Friends = 2,
    [System.ComponentModel.DescriptionAttribute("ONLY_ME")]
    OnlyMe = 3,
  }

  /// <summary>
  /// Unknown is 0, so a zero status is neither on nor off.
  /// </summary>
  public enum LivestreamingMicrophoneStatus : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("MICROPHONE_ON")]
    MicrophoneOn = 1,
    [System.ComponentModel.DescriptionAttribute("MICROPHONE_OFF")]
    MicrophoneOff = 2,
  }

  /// <summary>
  /// Importance falls as the value rises, from Required at 0 to Low at 3; Unknown follows at 4, so
  /// a plain numeric comparison would rank it below Low.
  /// </summary>
  public enum MatchmakingCriterionImportance : int
  {
    [System.ComponentModel.DescriptionAttribute("REQUIRED")]
    Required = 0,
    [System.ComponentModel.DescriptionAttribute("HIGH")]
    High = 1,
    [System.ComponentModel.DescriptionAttribute("MEDIUM")]
    Medium = 2,
    [System.ComponentModel.DescriptionAttribute("LOW")]
    Low = 3,
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 4,
  }

  /// <summary>
  /// Unknown is 0; Trailing and Swingy follow at 1 and 2.
  /// </summary>
  public enum MatchmakingStatApproach : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("TRAILING")]
    Trailing = 1,
    [System.ComponentModel.DescriptionAttribute("SWINGY")]
    Swingy = 2,
  }

  /// <summary>
  /// Photo at 1 is the only known kind; 0 means Unknown.
  /// </summary>
  public enum MediaContentType : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("PHOTO")]
    Photo = 1,
  }

  /// <summary>
  /// Unknown is 0, so a zero state is not Connected.
  /// </summary>
  public enum PeerConnectionState : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("CONNECTED")]
    Connected = 1,
    [System.ComponentModel.DescriptionAttribute("TIMEOUT")]
    Timeout = 2,
    [System.ComponentModel.DescriptionAttribute("CLOSED")]
    Closed = 3,
  }

  /// <summary>
  /// Unknown is 0, so a zero status is not Granted.
  /// </summary>
  public enum PermissionGrantStatus : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("GRANTED")]
    Granted = 1,
    [System.ComponentModel.DescriptionAttribute("DENIED")]
    Denied = 2,
    [System.ComponentModel.DescriptionAttribute("BLOCKED")]
    Blocked = 3,
  }

  public enum PermissionType : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("MICROPHONE")]
    Microphone = 1,
    [System.ComponentModel.DescriptionAttribute("WRITE_EXTERNAL_STORAGE")]
    WriteExternalStorage = 2,
  }

  /// <summary>
  /// Unknown is 0; Lock and Unlock are 1 and 2.
  /// </summary>
  public enum RoomMembershipLockStatus : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("LOCK")]
    Lock = 1,
    [System.ComponentModel.DescriptionAttribute("UNLOCK")]
    Unlock = 2,
  }

  /// <summary>
  /// Unknown is 0; room kinds run from Matchmaking at 1 to Solo at 4.
  /// </summary>
  public enum RoomType : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("MATCHMAKING")]
    Matchmaking = 1,
    [System.ComponentModel.DescriptionAttribute("MODERATED")]
    Moderated = 2,
    [System.ComponentModel.DescriptionAttribute("PRIVATE")]
    Private = 3,
    [System.ComponentModel.DescriptionAttribute("SOLO")]
    Solo = 4,
  }

  public enum SdkAccountType : int
  {
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 0,
    [System.ComponentModel.DescriptionAttribute("OCULUS")]
    Oculus = 1,
    [System.ComponentModel.DescriptionAttribute("FACEBOOK_GAMEROOM")]
    FacebookGameroom = 2,
  }

  /// <summary>
  /// Unreliable is 0 and so the default; Unknown sits at 2.
  /// </summary>
  public enum SendPolicy : int
  {
    [System.ComponentModel.DescriptionAttribute("UNRELIABLE")]
    Unreliable = 0,
    [System.ComponentModel.DescriptionAttribute("RELIABLE")]
    Reliable = 1,
    [System.ComponentModel.DescriptionAttribute("UNKNOWN")]
    Unknown = 2,
  }
}
