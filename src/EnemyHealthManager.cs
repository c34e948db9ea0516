using UnityEngine;

public class EnemyHealthManager : MonoBehaviour {

    public float health = 100f;

    public void JumpDamage () {
        health -= 10f;
        if (health <= 0) {
            Destroy (gameObject);
        }
    }
}
