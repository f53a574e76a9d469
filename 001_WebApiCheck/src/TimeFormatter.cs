/*
 * Turns time spans and dates into display text with format patterns read from the message table.
 * Every overload taking a double clamps it into a TimeSpan through getTimeSpanFromSeconds and
 * forwards it to the TimeSpan overload. Most span methods pick their units from the largest
 * nonzero part. Unit words whose form depends on the count are fetched on each call through
 * getLocalMessageFormat with that count. Date methods move the value to local time and format it
 * with the culture from Configs, and some compare it with the ClockTimer server time to choose a
 * pattern.
 */
using UnityEngine;
using System;
using System.Globalization;

public class TimeFormatter {
  /// <summary>
  /// The ts fields hold span patterns, the dt fields date patterns and the bt fields the texts used
  /// by formatTimeAgo; all start empty and are filled by the constructor.
  /// </summary>
  private string tsFormatDHMS_ = string.Empty;
  private string tsFormatHMS_ = string.Empty;
  private string tsFormatHM_ = string.Empty;
  private string tsFormatDH_ = string.Empty;
  private string tsFormatMS_ = string.Empty;
  private string tsFormatMinutes_ = string.Empty;
  private string tsFormatSeconds_ = string.Empty;
  private string tsFormatHMColon_ = string.Empty;
  private string tsFormatHMSColon_ = string.Empty;

  private string dtFormatYMDHM_ = string.Empty;
  private string dtFormatYMDHMSlash_ = string.Empty;
  private string dtFormatYMDHMS_ = string.Empty;
  private string dtFormatYMD_ = string.Empty;
  private string dtFormatYMDSLASH_ = string.Empty;
  private string dtFormatMD_ = string.Empty;
  private string dtFormatMDHM_ = string.Empty;
  private string dtFormatHM_ = string.Empty;
  private string dtFormatYMDDiagonal_ = string.Empty;
  private string dtFormatMonth_ = string.Empty;

  private string btFormatMS_ = string.Empty;
  private string btFormatH_ = string.Empty;
  private string btFormatD_ = string.Empty;

  private CultureInfo cultureInfo_ = null;

  /// <summary>
  /// Patterns are read only here; later calls use these copies, apart from the count-dependent unit
  /// words fetched per call.
  /// </summary>
  public TimeFormatter() {
    MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
    this.tsFormatDHMS_ = mta.getMessage("SystemMsg_TimeLimit1");
    this.tsFormatHMS_ = mta.getMessage("SystemMsg_TimeLimit2");
    this.tsFormatMS_ = mta.getMessage("SystemMsg_TimeLimit3");
    this.tsFormatSeconds_ = mta.getMessage("SystemMsg_TimeLimit4");
    this.tsFormatHM_ = mta.getMessage("SystemMsg_TimeLimit5");
    this.tsFormatDH_ = mta.getMessage("SystemMsg_TimeLimit6");
    this.tsFormatMinutes_ = mta.getMessage("SystemMsg_Minutes");
    this.tsFormatHMColon_ = mta.getMessage("SystemMsg_TimeLimitMColonS");
    this.tsFormatHMSColon_ = mta.getMessage("SystemMsg_TimeLimitHMSColon");
    this.dtFormatYMDHM_ = mta.getMessage("SystemMsg_DateTimeYMDHM");
    this.dtFormatYMDHMSlash_ = mta.getMessage("SystemMsg_DateTimeYMDHMSlash");
    this.dtFormatYMDHMS_ = mta.getMessage("SystemMsg_DateTimeYMDHMS");
    this.dtFormatYMD_ = mta.getMessage("SystemMsg_DateTimeYMD");
    this.dtFormatYMDSLASH_ = mta.getMessage("SystemMsg_DateTimeYMDSLASH");
    this.dtFormatMD_ = mta.getMessage("SystemMsg_DateTimeMD");
    this.dtFormatMDHM_ = mta.getMessage("SystemMsg_DateTimeMDHM");
    this.dtFormatHM_ = mta.getMessage("SystemMsg_DateTimeHM");
    this.dtFormatYMDDiagonal_ = mta.getMessage("SystemMsg_DateTimeDiagonalYMD");
    this.dtFormatMonth_ = mta.getMessage("SystemMsg_DateTimeMonth");

    this.btFormatMS_ = mta.getMessage("SystemMsg_InAnHour");
    this.btFormatH_ = mta.getMessage("SystemMsg_HourAgo");
    this.btFormatD_ = mta.getMessage("SystemMsg_DayAgo");

    this.cultureInfo_ = ServiceLocator<Configs>.Instance.CurrentCulture;
    // The AM/PM designators of the culture object from Configs are replaced; they appear wherever
    // a pattern uses tt, such as in formatDateTime_T.
    this.cultureInfo_.DateTimeFormat.AMDesignator = "a.m.";
    this.cultureInfo_.DateTimeFormat.PMDesignator = "p.m.";
  }

  /// <summary>
  /// Shared instance through Singleton; TimeUpdateProcess formats through the same one.
  /// </summary>
  public static TimeFormatter Instance {
    get { return Singleton<TimeFormatter>.Instance; }
  }

  #region 内部処理用

  /// <summary>
  /// Values at or beyond ±863999999 seconds become that bound, e.g. 1e9 yields a span of 863999999
  /// seconds; other values pass through unchanged.
  /// </summary>
  private TimeSpan getTimeSpanFromSeconds(double seconds) {
    const double max = 863999999.0;
    const double min = -863999999.0;

    if(seconds <= min) {
      return TimeSpan.FromSeconds(min);
    }
    if(max <= seconds) {
      return TimeSpan.FromSeconds(max);
    }

    return TimeSpan.FromSeconds(seconds);
  }

  /// <summary>
  /// Same clamp with caller-chosen bounds; formatTimeSpan_HMS_toMS passes 86399 and 0.
  /// </summary>
  private TimeSpan getTimeSpanFromSeconds(
      double seconds, double rangeMax, double rangeMin) {
    if(seconds <= rangeMin) {
      return TimeSpan.FromSeconds(rangeMin);
    }
    if(rangeMax <= seconds) {
      return TimeSpan.FromSeconds(rangeMax);
    }

    return TimeSpan.FromSeconds(seconds);
  }

  #endregion

	/// <summary>
	/// 残り時間を文字列に変換します。
	/// 一日以上は日、時
	/// 一時間以上は時、分
	/// 一分以上は分、秒
	/// </summary>
	public string formatTimeSpan_DH_to_S(
      TimeSpan ts, bool allowedSec = true, bool zeroEnabled = true,
      bool isDayCompact = false, bool isHourCompact = false) {
		string str = string.Empty;
    // Only the largest unit and the next one are shown. With zeroEnabled false a zero second part
    // is dropped, e.g. 2 d 0 h shows only the days text; isDayCompact/isHourCompact always drop it.
    if(0 < ts.Days) {
      if((ts.Hours == 0 && false == zeroEnabled) || isDayCompact) {
        string format = Singleton<MessageTableAccessor>.Instance.
            getLocalMessageFormat("SystemMsg_Days", ts.Days);
        str = string.Format(format, ts.Days);
      }
      else {
        str = string.Format(this.tsFormatDH_, ts.Days, ts.Hours);
      }
    }
		else if(0 < ts.Hours) {
      // The hour branch mirrors the day branch: 4 h 0 min with zeroEnabled false, or any span in
      // this branch with isHourCompact, shows only the hours text.
      if((ts.Minutes == 0 && false == zeroEnabled) || isHourCompact) {
        string format = Singleton<MessageTableAccessor>.Instance.
            getLocalMessageFormat("SystemMsg_Hours", ts.Hours);
        str = string.Format(format, ts.Hours);
      }
      else {
        str = string.Format(this.tsFormatHM_, ts.Hours, ts.Minutes);
      }
    }
		else if(0 < ts.Minutes) {
      // With allowedSec false, seconds still show when zeroEnabled is false and they are nonzero,
      // e.g. 3 min 20 s passes 3 and 20 to the minutes-seconds pattern; allowedSec false with
      // zeroEnabled true always gives minutes alone.
      if(allowedSec || (false == zeroEnabled)) {
        if(ts.Seconds == 0 && false == zeroEnabled) {
          string format = Singleton<MessageTableAccessor>.Instance.
              getLocalMessageFormat("SystemMsg_Minutes", ts.Minutes);
          str = string.Format(format, ts.Minutes);
        }
        else {
          str = string.Format(
            this.tsFormatMS_, ts.Minutes, ts.Seconds);
        }
      }
      else {
        string format = Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(
            "SystemMsg_Minutes", ts.Minutes);
        str = string.Format(format, ts.Minutes);
      }
    }
		else {
      // With seconds disallowed, anything under a minute is shown as one minute.
      if(allowedSec) {
        // Negative spans also end up in this branch, since all their larger parts are zero or
        // negative.
        str = string.Format(this.tsFormatSeconds_, ts.Seconds);
      }
      else {
        string format = Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(
            "SystemMsg_Minutes", 1);
        str = string.Format(format, 1);
      }
    }
		return str;
	}
	/// <summary>
	/// 残り時間を文字列に変換します。
	/// 一日以上は日、時
	/// 一時間以上は時、分
	/// 一分以上は分、秒
	/// </summary>
	public string formatTimeSpan_DH_to_S(
      double totalSeconds, bool allowedSec = true, bool zeroEnabled = true) {
		// isDayCompact and isHourCompact keep their false defaults on this path.
		return this.formatTimeSpan_DH_to_S(
        this.getTimeSpanFromSeconds(totalSeconds), allowedSec, zeroEnabled);
	}

  /// <summary>
  /// 残り時間を文字列に変換します。
  /// 一日以上は日、時
  /// 一時間以上は時、分
  /// 一分以上は分、秒
  /// </summary>
  public string shieldFormatTimeSpan_DH_to_S(TimeSpan ts) {
    // Unlike formatTimeSpan_DH_to_S there is no seconds branch: a span under one minute, including
    // zero, returns the empty string.
    string str = string.Empty;
    if(ts.Days > 0 && ts.Hours > 0) {
      str = string.Format(this.tsFormatDH_, ts.Days, ts.Hours);
    }
    else if(ts.Days > 0 && ts.Hours == 0) {
      string format = Singleton<MessageTableAccessor>.Instance.
          getLocalMessageFormat("SystemMsg_Days", ts.Days);
      str = string.Format(format, ts.Days);
    }
    else if(ts.Hours > 0 && ts.Minutes > 0) {
      str = string.Format(
        this.tsFormatHM_, ts.Hours, ts.Minutes, this.tsFormatMinutes_ );
    }
    else if(ts.Hours > 0 && ts.Minutes == 0) {
      string format = Singleton<MessageTableAccessor>.Instance.
          getLocalMessageFormat("SystemMsg_Hours", ts.Hours);
      str = string.Format(format, ts.Hours);
    }
    else if(ts.Minutes > 0 && ts.Seconds > 0 ) {
      str = string.Format(this.tsFormatMS_, ts.Minutes, ts.Seconds);
    }
    else if(ts.Minutes > 0 && ts.Seconds == 0) {
      string format = Singleton<MessageTableAccessor>.Instance.
          getLocalMessageFormat("SystemMsg_Minutes", ts.Minutes);
      str = string.Format(format, ts.Minutes);
    }
    return str;
  }
  /// <summary>
  /// 残り時間を文字列に変換します。
  /// 一日以上は日、時
  /// 一時間以上は時、分
  /// 一分以上は分、秒
  /// </summary>
  public string shieldFormatTimeSpan_DH_to_S(double totalSeconds) {
    return this.shieldFormatTimeSpan_DH_to_S(
        this.getTimeSpanFromSeconds(totalSeconds));
  }

  /// <summary>
  /// 残り時間を文字列に変換します。
  /// 一日以上は日、時、分、秒
  /// 一時間以上は時、分、秒
  /// 一分以上は分、秒
  /// </summary>
  public string formatTimeSpan_DHMS_to_S(TimeSpan ts) {
    // Every unit from the largest nonzero one down to seconds is shown, zeros included, e.g. 1 h 0
    // min 5 s passes 1, 0 and 5.
    string str = string.Empty;
    if(0 < ts.Days) {
      str = string.Format(this.tsFormatDHMS_, 
          ts.Days, ts.Hours, ts.Minutes, ts.Seconds);
    }
    else if(0 < ts.Hours) {
      str = string.Format(
          this.tsFormatHMS_, ts.Hours, ts.Minutes, ts.Seconds);
    }
    else if(0 < ts.Minutes) {
      str = string.Format(this.tsFormatMS_, ts.Minutes ,ts.Seconds);
    }
    else {
      str = string.Format(this.tsFormatSeconds_, ts.Seconds);
    }
    return str;
  }
  /// <summary>
  /// 残り時間を文字列に変換します。
  /// 一日以上は日、時、分、秒
  /// 一時間以上は時、分、秒
  /// 一分以上は分、秒
  /// </summary>
  public string formatTimeSpan_DHMS_to_S(double totalSeconds) {
    return this.formatTimeSpan_DHMS_to_S(
        this.getTimeSpanFromSeconds(totalSeconds));
  }

  /// <summary>
  /// 残り時間を文字列に変換します。
  /// 一日以上は日
  /// 一時間以上は時
  /// 一分以上は分
  /// </summary>
	public string formatTimeSpan_D_to_S(TimeSpan ts) {
		string str = string.Empty;
		// Only the single largest nonzero unit is shown, e.g. 1 d 23 h shows just the day text for
		// 1.
		if(0 < ts.Days) {
      string format = Singleton<MessageTableAccessor>.Instance.
          getLocalMessageFormat("SystemMsg_Days", ts.Days);
			str = string.Format(format, ts.Days);
		}
		else if(0 < ts.Hours) {
      string format = Singleton<MessageTableAccessor>.Instance.
          getLocalMessageFormat("SystemMsg_Hours", ts.Hours);
			str = string.Format(format, ts.Hours);
		}
		else if(0 < ts.Minutes) {
      string format = Singleton<MessageTableAccessor>.Instance.
          getLocalMessageFormat("SystemMsg_Minutes", ts.Minutes);
			str = string.Format(format, ts.Minutes);
		}
		else {
      // Negative spans reach this branch and show 0: -90 s has Minutes -1 and Seconds -30, and
      // Mathf.Max turns -30 into 0.
      str = string.Format(this.tsFormatSeconds_, Mathf.Max(ts.Seconds, 0));
		}
		return str;
	}
	/// <summary>
	/// 残り時間を文字列に変換します。
	/// </summary>
	public string formatTimeSpan_D_to_S(double totalSeconds) {
		return this.formatTimeSpan_D_to_S(getTimeSpanFromSeconds(totalSeconds));
	}

	/// <summary>
	/// 残り時間を文字列に変換します。
	/// 一日以上は日
	/// それ未満は時、分
	/// </summary>
	public string formatTimeSpan_D_to_HM(TimeSpan ts) {
		string str = string.Empty;
		if(0 < ts.Days) {
      string format = Singleton<MessageTableAccessor>.Instance.
          getLocalMessageFormat("SystemMsg_Days", ts.Days);
			str = string.Format(format, ts.Days);
		}
		else {
			// Under a day the colon pattern gets hours and minutes, e.g. 5 h 7 min passes 5 and 7;
			// seconds are dropped.
			str = string.Format(this.tsFormatHMColon_, ts.Hours, ts.Minutes);
		}
		return str;
	}

	/// <summary>
	/// 残り時間を文字列に変換します。
	/// 一日以上は日
	/// それ未満は時、分、秒
	/// </summary>
	public string formatTimeSpan_DH_to_HMS(double totalSeconds) {
		return this.formatTimeSpan_DH_to_HMS(this.getTimeSpanFromSeconds(totalSeconds));
	}
	public string formatTimeSpan_DH_to_HMS(TimeSpan ts) {
		string str = string.Empty;
		if(0 < ts.Days) {

			// A whole number of days, e.g. 3 d 0 h, shows only the day text.
			if(0 == ts.Hours) {
        string format = Singleton<MessageTableAccessor>.Instance.
            getLocalMessageFormat("SystemMsg_Days", ts.Days);
				str = string.Format(format, ts.Days);
			}
			else {
				str = string.Format(this.tsFormatDH_, ts.Days, ts.Hours);
			}
		}
		else {
			// Under a day, hours, minutes and seconds all go into the colon pattern, e.g. 0 h 2
			// min 5 s passes 0, 2 and 5.
			str = string.Format(
          this.tsFormatHMSColon_, ts.Hours, ts.Minutes, ts.Seconds);
		}
		return str;
	}

	/// <summary>
	/// 文字列を残り時間の表記に変換します。
	/// 分、秒
	/// </summary>
	public string formatTimeSpan_HMS_toMS(TimeSpan ts) {
		string str = string.Empty;
		// Hours appear only when nonzero; 0 h 4 min 9 s passes 4 and 9 to the two-value colon
		// pattern.
		if( 0 < ts.Hours ) {
			str = string.Format(this.tsFormatHMSColon_, ts.Hours, ts.Minutes, ts.Seconds);
		} else {
			str = string.Format(this.tsFormatHMColon_, ts.Minutes, ts.Seconds);
		}
		return str;
	}
	/// <summary>
	/// 文字列を残り時間の表記に変換します。
	/// </summary>
	public string formatTimeSpan_HMS_toMS(double span) {
		// The range 0 to 86399 s (23:59:59) keeps Days at 0, so hours never exceed 23, and
		// negative input shows zeros.
		return formatTimeSpan_HMS_toMS(getTimeSpanFromSeconds(span, 86399.0, 0.0));
	}


	/// <summary>
	/// 文字列を経過時間の表記に変換します。
	/// </summary>
	public string formatTimeSpan_MS(TimeSpan ts) {
		string str = string.Empty;
		// Total minutes, not the Minutes part, are shown and capped at 99: 2 h 5 min 7 s has
		// TotalMinutes 125.1, cast to 125 and capped to 99, with seconds 7.
		str = string.Format(
        this.tsFormatHMColon_,
        Mathf.Min((int)ts.TotalMinutes, 99),
        ts.Seconds);
		return str;
	}
	/// <summary>
	/// 文字列を経過時間の表記に変換します。
	/// </summary>
	public string formatTimeSpan_MS(double span) {
		return this.formatTimeSpan_MS(this.getTimeSpanFromSeconds(span));
	}

	/// <summary>
	/// 文字列を残り時間の表記に変換します。
	/// </summary>
	public string formatTimeSpan_DH_to_MS(TimeSpan ts) {
		string str = string.Empty;
		// The same two-value colon pattern takes hours and minutes from one hour up, but minutes
		// and seconds below an hour.
		if( 0 < ts.Days ) {
			str = string.Format(this.tsFormatDH_, ts.Days, ts.Hours);
		} else if ( 0 < ts.Hours ) {
			str = string.Format(this.tsFormatHMColon_, ts.Hours, ts.Minutes);
		} else {
			str = string.Format(this.tsFormatHMColon_, ts.Minutes, ts.Seconds);
		}
		return str;
	}
	/// <summary>
	/// 文字列を残り時間の表記に変換します。
	/// </summary>
	public string formatTimeSpan_DH_to_HM(TimeSpan ts) {
		string str = string.Empty;
		if( 0 < ts.Days ) {
			str = string.Format(this.tsFormatDH_, ts.Days, ts.Hours);
		} else if(0 == ts.Hours && 0 == ts.Minutes) {
			str = string.Format(this.tsFormatHMColon_, ts.Hours, 1);
		} else {
			str = string.Format(
          this.tsFormatHMColon_, ts.Hours, ts.Minutes);
		}
		return str;
	}
	/// <summary>
	/// 時刻を文字列に変換します。
	/// 年、月、日
	/// </summary>
	public string formatDateTime_YMD_to_MD(DateTime dt) {
		string str = string.Empty;
    // ToLocalTime treats a value of unspecified kind as UTC and returns a Local value unchanged.
    dt = dt.ToLocalTime();
    DateTime nowTime = ServiceLocator<ClockTimer>.Instance.ServerDate;
    nowTime = nowTime.ToLocalTime();

    // Only the year is compared with the server date, itself moved to local time: a different year
    // uses the YMD pattern, and the current year the MD pattern.
    if(dt.Year != nowTime.Year) {
      str = dt.ToString(this.dtFormatYMD_, this.cultureInfo_);
    }
    else {
      str = dt.ToString(this.dtFormatMD_, this.cultureInfo_);
    }


    return str;
	}
	/// <summary>
	/// 時刻を文字列に変換します。
	/// 年、月、日
	/// </summary>
	public string formatDateTime_YMD_to_HM(DateTime dt) {
		string str = string.Empty;
    dt = dt.ToLocalTime();
    DateTime nowTime = ServiceLocator<ClockTimer>.Instance.ServerDate;
    nowTime = nowTime.ToLocalTime();

    // Another year uses the YMD pattern; the same year but a different month or day uses MDHM; the
    // server's current local day uses HM.
    if(dt.Year != nowTime.Year) {
      str = dt.ToString(this.dtFormatYMD_, this.cultureInfo_);
    }
    else if(dt.Month != nowTime.Month || dt.Day != nowTime.Day) {
      str = dt.ToString(this.dtFormatMDHM_, this.cultureInfo_);
    }
    else {
      str = dt.ToString(this.dtFormatHM_, this.cultureInfo_);
    }

		return str;
	}

  /// <summary>
  /// 時刻を文字列に変換します。
  /// 月、日、時、分
  /// </summary>
  public string formatDateTime_MDHM(DateTime dt, bool useLocal=true) {
    string str = string.Empty;
    // With useLocal false, the value is formatted as given, without conversion.
    if(useLocal) dt = dt.ToLocalTime();

    str = dt.ToString(this.dtFormatMDHM_, this.cultureInfo_);

    return str;
  } 
	/// <summary>
	/// 時刻を文字列に変換します。
	/// 年、月、日、時、分
	/// </summary>
	public string formatDateTime_YMDHM(DateTime dt) {
		string str = string.Empty;
    dt = dt.ToLocalTime();

    str = dt.ToString(this.dtFormatYMDHM_, this.cultureInfo_);
		return str;
	}
	/// <summary>
	/// 時刻を文字列に変換します。
	/// 年、月、日、時、分、区切りスラッシュ
	/// </summary>
	public string formatDateTime_YMDHM_slash(DateTime dt) {
		string str = string.Empty;
    dt = dt.ToLocalTime();

    str = dt.ToString(this.dtFormatYMDHMSlash_, this.cultureInfo_);
		return str;
	}
	/// <summary>
	/// 時刻を文字列に変換します。
	/// 年、月、日
	/// </summary>
	public string formatDateTime_YMD(DateTime dt) {
		string str = string.Empty;
    dt = dt.ToLocalTime();

    str = dt.ToString(this.dtFormatYMD_, this.cultureInfo_);
		return str;
	}
	/// <summary>
	/// 時刻を文字列に変換します。
	/// 年、月、日、区切りスラッシュ
	/// </summary>
	public string formatDateTime_YMD_slash(DateTime dt) {
		string str = string.Empty;
    dt = dt.ToLocalTime();

    str = dt.ToString(this.dtFormatYMDSLASH_, this.cultureInfo_);
		return str;
	}

	/// <summary>
	/// 時刻を文字列に変換します。
	/// 年、月、日、時、分、秒
	/// </summary>
	public string formatDateTime_YMDHMS(DateTime dt) {
		string str = string.Empty;
    dt = dt.ToLocalTime();

    str = dt.ToString(this.dtFormatYMDHMS_, this.cultureInfo_);
    return str;
	}

  /// <summary>
  /// 時刻を文字列に変換します。
  /// 年、月、日、区切り斜線
  /// </summary>
  public string formatDateTime_YMD_diagonal(DateTime dt) {
    string str = string.Empty;
    dt = dt.ToLocalTime();

    str = dt.ToString(this.dtFormatYMDDiagonal_, this.cultureInfo_);
    return str;
  }

  /// <summary>
  /// 時刻を文字列に変換します。
  /// 午前、午後
  /// </summary>
  public string formatDateTime_T(DateTime dt) {
    string str = string.Empty;
    dt = dt.ToLocalTime();

    // tt prints the designator set in the constructor, a.m. or p.m.
    str = dt.ToString("tt", this.cultureInfo_);
    return str;
  }

	/// <summary>
	/// 現在時刻からの差を文字列にして返す
	/// </summary>
	public string formatTimeAgo(long time) {
		// time is on the same seconds scale as ServerSec. A future time or a gap under one hour
		// returns the fixed btFormatMS_ text. A gap under 24 hours gives whole hours, otherwise
		// whole days, e.g. 90000 s is 25 h and shows as 1 day.
		long serverSec = ServiceLocator<ClockTimer>.Instance.ServerSec;
		long diffSec = serverSec - time;

		if(diffSec < 0L)
			return this.btFormatMS_;

		long hour = diffSec / 3600L;

		if(hour == 0) {
			return this.btFormatMS_;
		}

    MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
		if(hour < 24) {
			// The stored pattern goes through convertToLocalMessageFormat with the count before
			// the number is inserted.
			string hourFormat = mta.convertToLocalMessageFormat(
          this.btFormatH_, (int)hour);
			return string.Format(hourFormat, hour);
		}

		long day = hour / 24L;
		string dayFormat = mta.convertToLocalMessageFormat(
        this.btFormatD_, (int)day);
		return string.Format(dayFormat, day);
	}

	/// <summary>
	/// timeLimit is read as minutes, with fractions dropped by the int casts. Under 60 shows
	/// minutes, an exact multiple of 60 shows hours, and anything else shows hours and minutes,
	/// e.g. 45 gives 45 minutes, 120 gives 2 hours, 150 gives 2 and 30.
	/// </summary>
	public string formatToRemainingTime(float timeLimit) {
		string remainingTime = string.Empty;
    MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
		if((int)(timeLimit / 60.0f) == 0) {
			remainingTime = string.Format(mta.getLocalMessageFormat(
          "SystemMsg_Minutes", (int)timeLimit), (int)timeLimit);
		} else {
			if((int)(timeLimit % 60.0f) == 0) {
				remainingTime = string.Format(
						mta.getLocalMessageFormat(
              "SystemMsg_Hours", (int)(timeLimit / 60.0f)),
						(int)(timeLimit / 60.0f));
			} else {
				remainingTime = string.Format(
						mta.getMessage("SystemMsg_TimeLimit5"),
						(int)(timeLimit / 60.0f), (int)(timeLimit % 60.0f));
			}
		}
		return remainingTime;
	}

  /// <summary>
  /// マスターデータで使われている、月形式の文字列に変換して返す
  /// </summary>
  public string formatDateTime_Month(int month, int year=1970, int day=1) {
    string str = string.Empty;
    // For the display languages jp, cs and ct, the bare month number is returned. Any other
    // language builds a date from year, month and day, so the defaults only need to form a valid
    // date, and a month outside 1 to 12 makes the DateTime constructor throw.
    switch(ServiceLocator<Configs>.Instance.DispLanguage) {
    case "jp":
    case "cs":
    case "ct":
      return month.ToString();
    }

    DateTime dt = new DateTime(year, month, day);
    str = dt.ToString(this.dtFormatMonth_, this.cultureInfo_);

    return str;
  }

}
