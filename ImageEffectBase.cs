/*
 * Base for camera effects: it disables itself where image effects or the shader are unsupported,
 * and it owns a lazily built material.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[AddComponentMenu("")]  // Hide in menu
public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;		
	private Material m_Material;

	protected void Start ()
	{
		if (!SystemInfo.supportsImageEffects) {
			enabled = false;
			return;
		}
		
		if (!shader || !shader.isSupported)
			enabled = false;
	}

	protected Material material
	{
		get
		{
			// Rebuilt on first use after OnDisable destroys it, and never saved with the scene.
			if (m_Material == null)
			{
				m_Material = new Material(shader);
				m_Material.hideFlags = HideFlags.HideAndDontSave;
			}
			return m_Material;
		}
	}
	
	protected void OnDisable() {
		if(m_Material)
			DestroyImmediate(m_Material);
	}	
}
