/*
 * Holds references to the map, its edit module and that module's group focus alongside an empty
 * state machine; update returns 0 for every signal.
 */
using UnityEngine;

namespace PoliticMapEditModules
{
public class Skelton
{
	private PoliticMap						map_;
	private PoliticMapEdit					edit_;
	private GroupFocus						groupFocus_;

	public Skelton(PoliticMapEdit edit)
	{
		edit_ = edit;
		map_ = ServiceLocator<PoliticMap>.Instance;
		groupFocus_ = edit.GroupFocus;
	}

	private class MyFsm : FSMBase
	{
		public MyFsm() {}
	}

	private FSMBase fsm_ = new MyFsm();



	public int update(int signal)
	{
		switch(signal)
		{
		case -3:	return 0;
		case -2:
			break;
		case -1:	return 0;
		}
		
		return 0;
	}
	
}

}
