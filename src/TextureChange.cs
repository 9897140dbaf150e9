using UnityEngine;

public class TextureChange : MonoBehaviour {
	
	public Texture textureName;
	public GameObject textureObject;
	// Use this for initialization
	void Start () {
		// Reading renderer.material gives this object its own material instance.
		textureObject.renderer.material.mainTexture = textureName; 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
