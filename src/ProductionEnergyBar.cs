using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using Assets.Code.PowerPlants;

public class ProductionEnergyBar : MonoBehaviour
{

    public Image energyProductionBar;


    // Instanciação das Centrais
    HydroElectric hydro; // É criada uma instância da classe HydroElectric para ser utilizada neste script
    ThermoElectric thermo;
    SolarPowerPlant solar;
    WindPowerPlant wind;
    BiomassThermoelectric bio;


    void Start()
    {
        hydro = new HydroElectric(); // Iniciação da instância
        thermo = new ThermoElectric();
        solar = new SolarPowerPlant();
        wind = new WindPowerPlant();
        bio = new BiomassThermoelectric();

    }

    // Update is called once per frame
    void Update()
    {
        if (SceneManager.GetActiveScene().name == "scene1")
        {
            energyProductionBar.fillAmount = (hydro.ControlPanel() + thermo.ControlPanel() + solar.ControlPanel()) / 65; // A barra de energia é calculada pela soma da energia produzida pelas centrais, dividida por 65.
        }
        else
        {
            if (SceneManager.GetActiveScene().name == "scene3")
            {
                energyProductionBar.fillAmount = (hydro.ControlPanel() + thermo.ControlPanel() + solar.ControlPanel() + wind.ControlPanel() + bio.ControlPanel()) / 65;
            }
        }

    }



}
