/*
 * Steps a scripted animation timing test over the first frames. Start caps the frame rate at 60,
 * sizes a binder for 512 models, registers it with the render core, and creates an asset pool and
 * a model pool of the same size. Update branches on a frame counter: frame 0 allocates six models
 * on animation 7 and sets the first three animation times, and frame 1 sets the other three. Every
 * frame then advances the render core by the frame delta.
 */
using System.Collections.Generic;
using UnityEngine;

public class LannoriaAnimTimingTest : MonoBehaviour
{
	private const int modelCount_g = 512;

	private const string modelName = "char0_001_01";

	private ObjectPool<LannoriaModel> modelPool_;

	private Lannoria.ModelBinder binder_;

	private PoliticAssetPool assetPool_;

	private int frameCount_;

	private void Start()
	{
		Application.targetFrameRate = 60;
		binder_ = new Lannoria.ModelBinder();
		binder_.setup(modelCount_g);
		LannoriaRenderCore.Instance.addBinder(binder_);
		assetPool_ = new PoliticAssetPool();
		modelPool_ = new ObjectPool<LannoriaModel>();
		modelPool_.setup(modelCount_g, null, null);
	}

	private void OnDestroy()
	{
		assetPool_.clear();
		binder_.clear();
	}

	private void Update()
	{
		switch (frameCount_)
		{
		case 0:
		{
			for (int i = 0; i < 6; i++)
			{
				LannoriaModel lannoriaModel = modelPool_.alloc();
				string name = "char0_001_01";
				TextAsset lannoria = assetPool_.getLannoria(name);
				lannoriaModel.setup(binder_, lannoria.name);
				lannoriaModel.AnimationId = 7;
				// Grid cells are three per row and 100 units apart, so i = 4 gives x = 4 % 3 * 100
				// = 100 and y = 4 / 3 * 100 = 100.
				int gridX = i % 3 * 100;
				int gridY = i / 3 * 100;
				int gridZ = 0;
				Vector3 position = default(Vector3);
				position.x = gridX;
				position.y = gridY;
				position.z = gridZ;
			}
			// Times rise by 0.1 per model, from 0.1 here to 0.6 in frame 1, so each model starts
			// at a different point of the same animation.
			List<LannoriaModel> actives = modelPool_.Actives;
			actives[0].AnimationTime = 0.1f;
			List<LannoriaModel> actives2 = modelPool_.Actives;
			actives2[1].AnimationTime = 0.2f;
			List<LannoriaModel> actives3 = modelPool_.Actives;
			actives3[2].AnimationTime = 0.3f;
			break;
		}
		// Indexes 3 to 5 exist only because frame 0 allocated six models; from frame 2 on, no case
		// matches.
		case 1:
		{
			List<LannoriaModel> actives4 = modelPool_.Actives;
			actives4[3].AnimationTime = 0.4f;
			List<LannoriaModel> actives5 = modelPool_.Actives;
			actives5[4].AnimationTime = 0.5f;
			List<LannoriaModel> actives6 = modelPool_.Actives;
			actives6[5].AnimationTime = 0.6f;
			break;
		}
		}
		for (int activeIndex = modelPool_.Actives.Count - 1; activeIndex >= 0; activeIndex--)
		{
		}
		LannoriaRenderCore instance = LannoriaRenderCore.Instance;
		// The core is updated only when its bool conversion holds, so a missing instance skips the
		// update.
		if ((bool)instance)
		{
			instance.update(Time.deltaTime);
		}
		frameCount_++;
	}
}
