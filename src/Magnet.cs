/*
 * Each physics step, gathers colliders on MagnetLayer inside a sphere at the FieldPosition offset,
 * slides any CharacterController toward the magnet and pulls any rigidbody inward.
 */
using UnityEngine;

public class Magnet : MonoBehaviour {

    public LayerMask MagnetLayer;
    public Vector3 FieldPosition = Vector3.zero;
    public float FieldRadius;
    public float FieldForce;
    public float FieldPull;
    public Collider[] colliders;
    public Rigidbody rigidbody1;

	void FixedUpdate () {
        colliders = Physics.OverlapSphere(transform.position + FieldPosition, FieldRadius, MagnetLayer);

        foreach (Collider Item in colliders)
        {
            if (Item.GetComponent<CharacterController>())
            {
                // The step grows with distance: 4 units away, with FieldPull 2 and a 0.02 physics
                // step, it moves 0.16 units. It aims at transform.position, not the offset center.
                Item.GetComponent<CharacterController>().Move((transform.position - Item.transform.position) * Time.deltaTime * FieldPull);
                
            }

            rigidbody1 = Item.rigidbody;
            if (rigidbody1 == null)
                continue;

            // The negated force turns the outward blast into a pull toward the field center.
            rigidbody1.AddExplosionForce(FieldForce * -1, transform.position + FieldPosition, FieldRadius);
        }
    }

    void OnDrawGizmosSelected()
    {
       
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position + FieldPosition, FieldRadius);
    }
}
