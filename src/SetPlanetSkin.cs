using UnityEngine;

/// <summary>
/// Keeps the planet's material matched to the selected planet. planetSkin is indexed by planet
/// number 1 to 15, so it needs 16 entries, with entry 0 unused.
/// </summary>
public class SetPlanetSkin : MonoBehaviour
{

    private GameObject planet;
    public Material[] planetSkin;


    // Use this for initialization
    void Start()
    {
        planet = this.gameObject;

        if (planet.GetComponent<MeshRenderer>().sharedMaterial != planetSkin[SaveManager.currentPlanet])
        {
            planet.GetComponent<MeshRenderer>().material = planetSkin[SaveManager.currentPlanet];
        }
    }

    // Update is called once per frame
    void Update()
    {
        // sharedMaterial is compared, since reading .material would create a per-object instance
        // that never equals the skin.
        if (planet.GetComponent<MeshRenderer>().sharedMaterial != planetSkin[SaveManager.currentPlanet])
        {
            planet.GetComponent<MeshRenderer>().material = planetSkin[SaveManager.currentPlanet];
        }
    }
}
