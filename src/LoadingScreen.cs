using UnityEngine;
 
public class LoadingScreen : MonoBehaviour {
	 
		//PUBLIC
	    public Texture2D    texture;
		
		//PRIVATE
		private static LoadingScreen instance;
		
		/// <summary>
		/// Keeps one instance across scenes. A later copy destroys its own GameObject, and the
		/// surviving texture is hidden.
		/// </summary>
		void Awake() {
			// we have two instances, "this" is the new one, "instance" is the old one
			if(instance) {
				// destroy myself, cause "instance" still exists
				Destroy(gameObject);
				hide();
			}
			else{
				instance = this; // store the instance
				gameObject.AddComponent<GUITexture>().enabled=false; //add the gui texture
	     		guiTexture.texture = texture; // set the texture
	     		// GUITexture positions use viewport units, so 0.5,0.5 centres the texture.
	     		transform.position = new Vector3(0.5f,0.5f,1.0f); // place the GUITexture
	     		DontDestroyOnLoad(this); // carry this GameObject over to a different scene
			}
			
		}
		
		void Update() {
			// hide it once the level is no longer loading
	        if (!Application.isLoadingLevel)
	        {           
				// Runs every frame, so the texture stays visible only while a level is loading.
				hide();       
	        }
	    }
		
		//shows the loading texture | called by the level loader
		public static void show() {
		// show loading screen 
			if(!InstanceExists()){
				// Does nothing until an instance has run Awake.
				return;
			}
			instance.guiTexture.enabled = true;
		}
		
		//hides the loading screen | called by the level loader
		public static void hide() {
			// hide loading screen
			if(!InstanceExists()){
				return;
			}
			instance.guiTexture.enabled=false;
		}
		
		static bool InstanceExists(){
			if(!instance){
				return false;
			}else{
				return true;
			}
		}
}
