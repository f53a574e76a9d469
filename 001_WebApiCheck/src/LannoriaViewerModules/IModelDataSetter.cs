// One kind of model data the model viewer's ModelController can show: its labels, the model for a label, its own GUI, and its clean-up.
using System.Collections.Generic;

namespace LannoriaViewerModules
{
	public interface IModelDataSetter
	{
		IList<string> getLabels();

		void updateModel(LannoriaModelWrapper modelWrapper, int index);

		void drawGUI();

		void destroy();
	}
}
