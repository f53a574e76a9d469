using UnityEngine;

/// <summary>
/// 이벤트 도중 다른 게임 이벤트를 넣어줄 수 있는 변수들을 담는 클래스
/// </summary>
public class InsertEventParameter
{
	public static InsertEventParameter Instance { get { return Singleton<InsertEventParameter>.Instance; } }

    /// <summary>
    /// 게임모드를 변경할수 있는 게임씬도중 다른 스테이지로 진입하는 연출이 필요할때 사용하는 변수
    /// </summary>
    public bool isPlaying { get; set; }
    /// <summary>
    /// 도입부 게임진입시 튜토리얼 진입관련 변수
    /// </summary>
    public bool isPlayTutorial { get; set; }
    public bool isTutorialMode { get; set; }
    /// <summary>
    /// 업그레이드 중 게임로비 복귀 후 게임씬을 재진입하지만 업그레이드 완료는 바로 실행해줘야할때 사용
    /// </summary>
    public bool isFreeFinishUpgrade { get; set; }
    /// <summary>
    /// 게임 로비 진입 후 잠시 보여주지 않아야 할때 사용할 변수
    /// </summary>
    public bool isAutoLayout { get; set; }


    /// <summary>
    /// 에피소드 스테이지 연출때 true상태로 변경
    /// </summary>
    public bool isEpisode { get; set; }

    public InsertEventParameter()
    {
        clear();
    }
   
    public void clear()
    {
        isPlaying = false;
        isPlayTutorial = false;
        isTutorialMode = false;
        isFreeFinishUpgrade = false;
        // Resets to true, so a cleared instance reports IsActive false.
        isAutoLayout = true;
        isEpisode = false;
    }
    /// <summary>
    /// Unlike clear, this leaves isPlayTutorial as it is, so a pending tutorial entry survives the
    /// reset.
    /// </summary>
    public void init()
    {
        isEpisode = false;
        isPlaying = false;
        isTutorialMode = false;
        isFreeFinishUpgrade = false;
        isAutoLayout = true;
    }
    public bool IsActive()
    {
        // isAutoLayout counts as active when false, since its resting value is true;
        // isPlayTutorial is not part of this check.
        return ( isPlaying || isTutorialMode || isFreeFinishUpgrade || isEpisode || !isAutoLayout );
    }
}
