/*
 * Feeds miscellaneous models to the viewer from a fixed table held in the class rather than from a
 * data table. setup splits the flat array into rows of three and builds one label per row as "row
 * - name - bundle - label". updateModel and drawGUI both find their row from the controller's
 * selected data index. updateModel loads the row's name and bundle into the cleared model at unit
 * scale on layer 1, with shadow type -1 and shadow width 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LannoriaViewerModules
{
	public class EtcModelDataSetter : IModelDataSetter
	{
		public ModelController modelController_;

		private int dataColCount_;

		private int dataRowCount_;

		public List<string> dataLabels_;

		/// <summary>
		/// Each row has three fields: lannoria name, asset bundle name and label. 51 entries make 17
		/// rows, and an empty bundle name is passed through as it is.
		/// </summary>
		private string[] data_ = new string[51]
		{
			"bullet100", "extraEffect", "弾", "shd", "extraEffect", "影", "target_a_001", "extraEffect", "照準", "thinking_icon",
			"extraEffect", "フキダシ", "building_cursor", "extraEffect", "建物移動グリッド", "bld_mark_upg", "extraEffect", "アップグレード看板", "PowPlatform", "extraEffect", "強化用お立ち台",
			"EvoPlatform", "extraEffect", "進化用お立ち台", "coop_cursor_b", "extraEffect", "coop", "coop_cursor_g", "extraEffect", "coop", "coop_cursor_r",
			"extraEffect", "coop", "coop_cursor_y", "extraEffect", "coop", "chr2_001_01", "extraEffect", "ビルダー", "chr2_002_01", "extraEffect", "街人",
			"chr2_003_01", "extraEffect", "捕虜", "bld1_052_01", string.Empty, "カラーバー", "bld1_053_01", string.Empty, "建設中の柵"
		};

		public void setup(ModelController modelController)
		{
			dataColCount_ = 3;
			// Integer division drops entries that do not fill a row, so a 52-entry array would
			// still give 17 rows.
			dataRowCount_ = data_.Length / dataColCount_;
			dataLabels_ = new List<string>();
			int i = 0;
			for (int rowCount = dataRowCount_; i < rowCount; i++)
			{
				// Row 2 starts at 2 * 3 = 6, giving name "target_a_001" and bundle "extraEffect",
				// with its label at index 8.
				int rowStart = i * dataColCount_;
				string lannoriaName = data_[rowStart];
				string abName = data_[rowStart + 1];
				string label = data_[rowStart + 2];
				// The row number leads each label, so a label's list position equals the row it
				// names.
				dataLabels_.Add(i + " - " + lannoriaName + " - " + abName + " - " + label);
			}
			modelController_ = modelController;
		}

		public IList<string> getLabels()
		{
			return dataLabels_;
		}

		public void destroy()
		{
			dataLabels_.Clear();
			dataLabels_ = null;
		}

		public void updateModel(LannoriaModelWrapper modelWrapper, int index)
		{
			try
			{
				LannoriaModel model_ = modelWrapper.model_;
				// Selected index 16 gives rowStart 48, the last row; a larger index reads past the
				// array and is swallowed by the catch.
				int rowStart = modelController_.selectedDataIndex_ * dataColCount_;
				string lannoriaName = data_[rowStart];
				string abName = data_[rowStart + 1];
				model_.clear();
				modelController_.setupModel(model_, lannoriaName, abName);
				model_.Layer = 1;
				model_.Scale = Vector3.one;
				modelWrapper.shadowTypeId_ = -1;
				modelWrapper.shadowWidth_ = 0f;
			}
			catch (Exception)
			{
			}
		}

		public void drawGUI()
		{
			ModelController modelController = modelController_;
			if (modelController.SelectedModel != null)
			{
				int rowStart = modelController_.selectedDataIndex_ * dataColCount_;
				string lannoriaName = data_[rowStart];
				string abName = data_[rowStart + 1];
				// Uses the same selected-index arithmetic as updateModel, so it shows the row that
				// was loaded.
				GUILayout.Label("選択中\nlannoria: " + lannoriaName + "\nimage: " + abName + string.Empty);
			}
		}
	}
}
