/*
 * Declares plain enums for camera capture, licensing, dialogs, ad banners, in-app results,
 * matches, achievements, leaderboards and activity results. Members without explicit values count
 * up from 0 in declaration order. Explicit values are noted below where they differ.
 */
using UnityEngine;

public enum AN_CameraCaptureType {Thumbnail, FullSizePhoto};

public enum AN_LicenseRequestResult {
	RESULT_LICENSED,
	RESULT_RETRY,
	RESULT_NOT_LICENSED,
	ERROR_CHECK_IN_PROGRESS,
	ERROR_INVALID_PACKAGE_NAME,
	ERROR_INVALID_PUBLIC_KEY,
	ERROR_MISSING_PERMISSION,
	ERROR_NON_MATCHING_UID,
	ERROR_NOT_MARKET_MANAGED,
	ERROR_UNKNOWN
};

public enum AN_PlusBtnAnnotation {ANNOTATION_NONE, ANNOTATION_BUBBLE, ANNOTATION_INLINE};

public enum AN_PlusBtnSize {SIZE_SMALL, SIZE_MEDIUM, SIZE_TALL, SIZE_STANDARD};

/// <summary>
/// These values match Android's Activity result constants, with OK as -1 and canceled as 0.
/// </summary>
public enum AdroidActivityResultCodes {
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1
};

public enum AndroidCameraImageFormat {JPG, PNG};

public enum AndroidDialogResult {YES, NO, RATED, REMIND, DECLINED, CLOSED};

/// <summary>
/// Implicit values run from JANUARY as 0 to DECEMBER as 11.
/// </summary>
public enum AndroidMonth {
	JANUARY,
	FEBRUARY,
	MARCH,
	APRIL,
	MAY,
	JUNE,
	JULY,
	AUGUST,
	SEPTEMBER,
	OCTOBER,
	NOVEMBER,
	DECEMBER
};

/// <summary>
/// Values start at 1, so default(GADBannerSize), which is 0, is not a named member.
/// </summary>
public enum GADBannerSize {
	BANNER = 1,
	SMART_BANNER = 2,
	FULL_BANNER = 3,
	LEADERBOARD = 4,
	MEDIUM_RECTANGLE = 5
};

public enum GADInAppResolution {RESOLUTION_SUCCESS, RESOLUTION_FAILURE, RESOLUTION_INVALID_PRODUCT, RESOLUTION_CANCELLED};

/// <summary>
/// GLOBAL is declared first but valued 1, the reverse of GPCollectionType, where GLOBAL is 0.
/// Convert between the two by name, not by cast.
/// </summary>
public enum GK_CollectionType {
	GLOBAL = 1,
	FRIENDS = 0
};

public enum GK_InviteRecipientResponse {Accepted, Declined, Failed, Incompatible, UnableToConnect, NoAnswer};

public enum GK_MatchSendDataMode {RELIABLE, UNRELIABLE};

public enum GK_MatchType {TurnBased, RealTime};

public enum GK_PhotoSize {GKPhotoSizeSmall, GKPhotoSizeNormal};

public enum GK_PlayerConnectionState {Unknown, Connected, Disconnected};

/// <summary>
/// Same numbers as GPBoardTimeSpan, counting up from TODAY as 0.
/// </summary>
public enum GK_TimeSpan {
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
};

public enum GK_TurnBasedMatchOutcome {None, Quit, Won, Lost, Tied, TimeExpired, First, Second, Third, Fourth};

public enum GK_TurnBasedMatchStatus {Unknown, Open, Ended, Matching};

public enum GK_TurnBasedParticipantStatus {Unknown, Invited, Declined, Matching, Active, Done};

public enum GPAchievementState {STATE_UNLOCKED, STATE_REVEALED, STATE_HIDDEN};

public enum GPAchievementType {TYPE_STANDARD, TYPE_INCREMENTAL};

public enum GPBoardTimeSpan {
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
};

public enum GPCollectionType {GLOBAL, FRIENDS};

public enum GPConnectionState {STATE_UNCONFIGURED, STATE_DISCONNECTED, STATE_CONNECTING, STATE_CONNECTED};

public enum GPGameRequestType {
	TYPE_GIFT = 1,
	TYPE_WISH = 2
};

public enum GPLogLevel {VERBOSE, INFO, WARNING, ERROR};

/// <summary>
/// Values are sparse: 8 to 13 and 16 to 1999 have no member, so casting such a code gives an
/// unnamed value.
/// </summary>
public enum GP_AppStateStatusCodes {
	STATUS_OK = 0,
	STATUS_INTERNAL_ERROR = 1,
	STATUS_CLIENT_RECONNECT_REQUIRED = 2,
	STATUS_NETWORK_ERROR_STALE_DATA = 3,
	STATUS_NETWORK_ERROR_NO_DATA = 4,
	STATUS_NETWORK_ERROR_OPERATION_DEFERRED = 5,
	STATUS_NETWORK_ERROR_OPERATION_FAILED = 6,
	STATUS_DEVELOPER_ERROR = 7,
	STATUS_INTERRUPTED = 14,
	STATUS_TIMEOUT = 15,
	STATUS_WRITE_OUT_OF_DATE_VERSION = 2000,
	STATUS_WRITE_SIZE_EXCEEDED = 2001,
	STATUS_STATE_KEY_NOT_FOUND = 2002,
	STATUS_STATE_KEY_LIMIT_EXCEEDED = 2003
};

/// <summary>
/// Shares -1 to 1 with AdroidActivityResultCodes and adds codes 10001 to 10008.
/// </summary>
public enum GP_GamesActivityResultCodes {
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1,
	RESULT_RECONNECT_REQUIRED = 10001,
	RESULT_SIGN_IN_FAILED = 10002,
	RESULT_LICENSE_FAILED = 10003,
	RESULT_APP_MISCONFIGURED = 10004,
	RESULT_LEFT_ROOM = 10005,
	RESULT_NETWORK_FAILURE = 10006,
	RESULT_SEND_REQUEST_FAILED = 10007,
	RESULT_INVALID_ROOM = 10008
};
