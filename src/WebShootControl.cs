/*
 * A button click starts the shooting animation, and 0.7 s later ShootWeb ends it, shows a line
 * toward shootTo for 0.3 s and raycasts along it. Update keeps the line's start on shootFrom while
 * the line is visible. A hit spawns a hit mark that is destroyed after 3 s; colliders tagged
 * Gangsters or Enemy also carry the mark and take JumpDamage.
 */
using UnityEngine;

public class WebShootControl : MonoBehaviour {

    #region public variables
    public Transform shootFrom;
    public Transform shootTo;
    public GameObject hitmarkPrefab;
    public Animator spiderAnim;
    public float howFar = 100f;
    public LayerMask mask;
    public LineRenderer _lineRenderer;
    #endregion

    #region mono functions
    void OnDrawGizmos() {
    }
    #endregion

    #region user functions
    public void WebShootButtonClick() {
        spiderAnim.SetBool("shooting", true);
        Invoke("ShootWeb", .7f);
    }

    private void Update() {
        if (_lineRenderer.enabled) {
            _lineRenderer.SetPosition(0, shootFrom.position);
        }
    }

    public void ShootWeb() {
        spiderAnim.SetBool("shooting", false);
        Debug.DrawRay(shootFrom.position, (shootTo.position - shootFrom.position).normalized, Color.blue, 10f);
        _lineRenderer.enabled = true;
        _lineRenderer.SetPosition(0, shootFrom.position);
        _lineRenderer.SetPosition(1, shootTo.position);
        Invoke("DisableLineRenderer", .3f);
        // The direction is normalized, so howFar alone sets the range; only layers in mask can be
        // hit.
        if (Physics.Raycast(shootFrom.position, (shootTo.position - shootFrom.position).normalized, out RaycastHit hit, howFar, mask)) {
            _lineRenderer.SetPosition(1, hit.point);
            Debug.Log(hit.point);
            // Turns the mark's up axis onto the surface normal.
            Quaternion rotation = Quaternion.FromToRotation(Vector3.up, hit.normal);
            GameObject hitMark = Instantiate(hitmarkPrefab, hit.point, rotation);
            Destroy(hitMark, 3);

            Debug.Log("Collided Obj tag: " + hit.collider.name);
            if (hit.collider.CompareTag("Gangsters") || hit.collider.CompareTag("Enemy")) {
                // Parenting makes the mark follow the enemy until its timed destroy.
                hitMark.transform.SetParent(hit.transform);
                hit.collider.gameObject.GetComponent<EnemyHealthManager>().JumpDamage();
            }
        } else {
            _lineRenderer.SetPosition(1, shootTo.position);
            Debug.Log("No collider found in raycast");
        }
    }

    void DisableLineRenderer() {
        _lineRenderer.enabled = false;
    }
    #endregion
}
