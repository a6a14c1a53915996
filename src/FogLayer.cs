using UnityEngine;

[RequireComponent (typeof(Camera)), AddComponentMenu("Rendering/Fog Layer")]
public class FogLayer : MonoBehaviour{
	
		public bool fogOrNot;
		private bool revertFog;

	/// <summary>
	/// RenderSettings.fog is global, so each camera sets it just before it renders and puts the
	/// previous setting back after.
	/// </summary>
	public void OnPreRender(){
		revertFog = RenderSettings.fog;
		RenderSettings.fog = fogOrNot;
	}
	
	public void OnPostRender(){
		RenderSettings.fog = revertFog;
	}
	

}
