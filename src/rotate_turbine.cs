using UnityEngine;
using Assets.Code.Scripts;
using Assets.Code.PowerPlants;


// Animação da hélice da turbina eólica
public class rotate_turbine : MonoBehaviour {
    public float rotation_speed;
    float powerfactor;
    float windpower_factor;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (WindPowerFactor.powerFactor.TryGetValue(TimeManager2.gametime1, out powerfactor)) // Retorna o valor do Dicionário do ficheiro WindPowerFactor com a key igual ao valor da hora em que o jogador está no jogo
        {
            windpower_factor = powerfactor; // Este código é feito para mudar a velocidade da hélice de acordo com a que está no diagrama.
        }

        rotation_speed = Time.timeScale * 1.9f * windpower_factor; // Este cálculo é feito para a hélice rodar a uma velocidade de acordo com a velocidade do jogo e do diagrama de tempo em que o jogador está.
        transform.Rotate(Vector3.forward * rotation_speed);
	}
}
