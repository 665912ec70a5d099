/*
 * Covers small power shortfalls from a hydrogen store. Each frame Update compares produced energy
 * with the load; when the deficit lies within 4 units, it sets output equal to that deficit. It
 * plays a sound once per entry into that band while hydrogen remains. Two repeating calls every
 * 0.1 s drain the store by the current output and redraw its bar out of a full 400.
 */
using UnityEngine;
using Assets.Code.Scripts;
using UnityEngine.UI;

namespace Assets.Code.PowerPlants
{
    public class Hydrogen : MonoBehaviour
    {
        public float gap;
        public static float hydrogenprod;
        public float hydrogenpower;
        public float hydrogenlevel;
        int k = 1;

        public Image hydrogenLevelBar;
        public AudioSource on;

        void Start ()
        {
            InvokeRepeating("hydroLevel", 0.1f, 0.1f);

            hydrogenpower = 1.0f;
            hydrogenlevel = 400;

            InvokeRepeating("HydrogenLevel", 0.1f, 0.1f);

            hydrogenprod = 0.0f;
        }

        void Update()
        {
             // Example: a gap of -2.5 gives output 2.5, and draining 2.5 every 0.1 s empties a
             // full store in 16 s.
             gap = EnergyProductionManager.producedEnergy - LoadDiagramManager.loadDiagram;

             if (gap >= -4.0f && gap < 0.0f)
             {
                if (hydrogenlevel <= 0.0f)
                { hydrogenprod = 0f; } else { hydrogenprod = gap * -1.0f; }

                if (k == 1 && hydrogenlevel > 0.0f) { on.Play(); k = 2; }
             }
             else
             {
                 hydrogenprod = 0f;
                 k = 1;
             }
        }

        void HydrogenLevel()
        {
           if (hydrogenlevel > 0.0f)
           { hydrogenlevel = hydrogenlevel - hydrogenprod; }
        }

        void hydroLevel()
        {
            if (Time.timeScale == 0)
                return;

            hydrogenLevelBar.fillAmount = hydrogenlevel / 400.0f;
        }
    }
}
