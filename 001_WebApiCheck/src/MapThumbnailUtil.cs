/*
 * Builds one PNG path per map id and layout type under the render texture folder, and reads,
 * renders, deletes or copies the thumbnail stored there. Every public method resolves its file
 * through getThumbnailFilePath, so the same id and type always reach the same file.
 * captureThumbnail and copyThumbnail delete the old file before writing a new one.
 * captureThumbnail is a coroutine: it saves the map camera's position and zoom, frames the whole
 * map, steps the render coroutine to completion, then restores the camera.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class MapThumbnailUtil : MonoBehaviour {
	// サムネイル保存先指定用のパスを作成します
	private string getThumbnailFilePath(int mapManageId, MapLayoutSelectView.LayoutType type){
		// The layout letter fills {0} and the id fills {1}. For example, Guild with id 12 gives
		// "MapSS_G12.png".
		string baseFileName = "MapSS_{0}{1}.png";
		string head = string.Empty;
        // A type with no case here leaves head empty, so id 12 would give "MapSS_12.png".
        switch (type)
        {
            case MapLayoutSelectView.LayoutType.Ark:
                head = "A";
                break;
            case MapLayoutSelectView.LayoutType.Guild:
                head = "G";
                break;
            case MapLayoutSelectView.LayoutType.League:
                head = "L";
                break;
        }
		 
		return ServiceLocator<Configs>.Instance.getRenderTexPath() + StringUtil.format(baseFileName,head,mapManageId);
	}
	
	// 作成されたサムネイルを取得します
	public Texture2D getThumbnailTex(int mapManageId, MapLayoutSelectView.LayoutType type){
		string path = getThumbnailFilePath(mapManageId, type);
		return PoliticMapRenderTexture.getTexture(path);
	}

    /// <summary>
    /// 単体のサムネイルをキャプチャします
    /// </summary>
    public IEnumerator captureThumbnail(int mapManageId, MapLayoutSelectView.LayoutType type)
    {
        this.deleteThumbnail(mapManageId, type);
        string path = getThumbnailFilePath(mapManageId, type);

		PoliticMap map = PoliticMap.Instance;

		// カメラの位置を退避
		var prevPos = map.MapCamera.CameraGroundPosition;
		float baseZoom = map.MapCamera.ZoomAmount;

		Vector2 mapCenter = new Vector2(2150f,-2150f);
		float imageZoom = 2800f; //フルサイズのマップをスクリーンショットに収めるためのズームサイズ
        // カメラの位置をマップ中央に移動
        map.MapCamera.focusXZ(mapCenter,imageZoom);

		// ポリティックマップ画像を作成する処理
		IEnumerator ie = PoliticMapRenderTexture.RenderMapTexture(path, null);
	    // Stepping the inner enumerator and yielding each Current lets Unity honour every wait
	    // that the render routine requests, inside this coroutine.
	    while (ie.MoveNext()) {
	        yield return ie.Current;
	    }
		
		// カメラの位置を元に戻す
		var pos = new Vector2(prevPos.x,prevPos.z);
		map.MapCamera.focusXZ(pos, baseZoom);
	}

    //レイアウトのサムネイルを削除
    public void deleteThumbnail(int targetId ,MapLayoutSelectView.LayoutType type)
    {
        string path = getThumbnailFilePath(targetId,type);
        // File.Delete raises no exception when the file does not exist, so deleting before the
        // first capture works.
        File.Delete(path);
    }

    //レイアウトのサムネイルをコピー
    public void copyThumbnail(int targetId ,Texture2D baseThumbnail, MapLayoutSelectView.LayoutType type)
    {
        this.deleteThumbnail(targetId,type);
        string path = getThumbnailFilePath(targetId,type);
        PoliticMapRenderTexture.copyTexture(path, baseThumbnail);
    }

    public Texture2D getThumbnail(int mapManageId ,MapLayoutSelectView.LayoutType type)
    {
        string path = getThumbnailFilePath(mapManageId, type);
        return PoliticMapRenderTexture.getTexture(path);
    }
}
