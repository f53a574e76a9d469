/*
 * Fills a building's name plate with text and sizes its background to fit. The text is the plain
 * name, or the name with a grade from a cached message format. While the building is upgrading,
 * the plate is raised by 80 units. The background width is the scaled text width plus 64, with a
 * floor of 96.
 */
using UnityEngine;

public class PoliticBuildingNamePlate : MonoBehaviour
{
    [SerializeField]
    private BTButton bg_;

    [SerializeField]
    private SpriteText name_;

    private string nameFormat_;

    private const float minWidth_g = 96f;

    public void setBuilding(PoliticBuilding building)
    {
        if (building == null)
        {
            return;
        }
        // The format message is looked up on the first call and cached in nameFormat_ for later
        // calls.
        if (string.IsNullOrEmpty(this.nameFormat_))
        {
            this.nameFormat_ = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_BuildingNameAndLevel_2");
        }
        string buildingName = building.BuildingName;
        int grade = building.NextGrade;
        if (building.IsNowUpgrading)
        {
            this.bg_.transform.localPosition = Vector3.up * 80f;
            this.name_.transform.localPosition = Vector3.up * 80f + Vector3.back;
            grade--;
        }
        else
        {
            this.bg_.transform.localPosition = Vector3.zero;
            this.name_.transform.localPosition = Vector3.back;
        }
        // The grade is left off for grade-zero buildings, obstacle-category buildings, and
        // buildings whose table maximum grade is 1 or less.
        float max_grade = Singleton<BuildingTableAccessor>.Instance.getMaxGrade(building.BuildingId);
        if (building.IsCurGradeZero || building.IsCategoryObstacle || max_grade <= 1f)
        {
            this.name_.Text = buildingName;
        }
        else
        {
            this.name_.Text = StringUtil.format(this.nameFormat_, new object[]
            {
                buildingName,
                grade
            });
        }
        this.name_.CalcSize();
        float plateWidth = this.name_.TotalWidth;
        // Example: text 40 wide at x-scale 0.5 gives 20 + 64 = 84, which is below 96, so the
        // background is set to 96.
        plateWidth = plateWidth * this.name_.transform.localScale.x + 64f;
        if (plateWidth > minWidth_g)
        {
            this.bg_.SetSize(plateWidth, this.bg_.height);
        }
        else
        {
            this.bg_.SetSize(minWidth_g, this.bg_.height);
        }
        this.bg_.CalcSize();
        // The collider is turned off after sizing, so the background plate does not receive
        // raycast hits.
        this.bg_.GetComponent<Collider>().enabled = false;
    }
}
