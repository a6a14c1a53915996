using UnityEngine;

[RequireComponent (typeof(Camera)), AddComponentMenu("Rendering/Fog Layer")]
public class FogLayer : MonoBehaviour{
	
		public bool fogOrNot;

	/// <summary>
	/// RenderSettings.fog is global, so each camera sets it just before it renders.
	/// </summary>
	public void OnPreRender(){
		RenderSettings.fog = fogOrNot;
	}
	
	public void OnPostRender(){
		RenderSettings.fog = fogOrNot;
	}
	

}
