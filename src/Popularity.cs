using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Código da Popularidade. Enquanto GridState.i for 1 a popularidade cai cada 4 segundos; quando for 0 fica fixa.
public class Popularity : MonoBehaviour {
	public static float pop = 1f; // Variável usada para definir a percentagem da barra de popularidade
    private decimal timeCounter;
    int k = 1;

    public Image popularityBar;


    void Update ()
    {

        popularityBar.fillAmount = pop;
 
        if (GridState.i == 1 && k == 1)
        {
            InvokeRepeating("dropPopularity", 2, 4); // Desce a popularidade em 0.2 cada 4 segundos.
            k = 0;

        }
         if (GridState.i == 0) // Quando GridState.i for 0, os Invokes são cancelados e terão de ser empilhados outra vez.
         {
             k = 1;
            CancelInvoke();
         }
        
	}

    void dropPopularity() // Função criada para descer a popularidade em 0.2.
    {
    pop = pop - 0.2f;
    }
}
