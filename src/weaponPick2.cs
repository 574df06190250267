/*
 * Weapon pickup that watches its distance to one assigned enemy and, once picked up, hands its
 * weapon to a player. LateUpdate sends ItemInRange or ItemOutOfRange to the enemy when it crosses
 * pickUpRange. OnPickup spawns the effect at the pickup, plays SFX, passes the weapon through
 * GiveWeaponToPlayer to equipWeapon, and then destroys the pickup object.
 */
using UnityEngine;
public class weaponPick2 : MonoBehaviour
{
    #region Public member variables.

	public Transform weaponBone;

	[Header("Weapon Settings")]
	public Weapon weapon;
	public GameObject pickupEffect;

	public GameObject enemy;


	#endregion

	#region Global member variables.
	GameObject enemyInRange;
	Weapon currentWeapon;

				[Header("Pickup Settings")]
		public string SFX = string.Empty;
		public float pickUpRange = 1.0f;

    #endregion

    #region Methods
    // Use this for initialization
    void Start()
	{

    }



    // Update is called every frame, if the MonoBehaviour is enabled.
    void LateUpdate()
    {
        if (enemy)
        {
            float distance = Vector3.Distance(enemy.transform.position, transform.position);

            // enemyInRange makes sure ItemInRange and ItemOutOfRange are each sent once per
            // crossing. At exactly pickUpRange, neither branch fires.
            if (distance < pickUpRange && enemyInRange == null)
            {
                // The enemy is recorded before the message is sent.
                enemyInRange = enemy;
                enemy.SendMessage("ItemInRange", gameObject, SendMessageOptions.DontRequireReceiver);
            }
            else if (distance > pickUpRange && enemyInRange != null)
            {
                enemy.SendMessage("ItemOutOfRange", gameObject, SendMessageOptions.DontRequireReceiver);
                enemyInRange = null;
            }
        }
    }
    public void OnPickup(GameObject player)
    {
        if (pickupEffect)
        {
            GameObject temp = Instantiate(pickupEffect);
            temp.transform.position = transform.position;
        }

        if (SFX != null)
        {
            GlobalAudioPlayer.PlaySFX(SFX);
        }
        GiveWeaponToPlayer(player);
        // Destroying comes last, so the effect, sound and equip steps all run first.
        Destroy(gameObject);
    }

    public void GiveWeaponToPlayer(GameObject player)
	{
		
		
		equipWeapon (weapon, player);

	}

	public void equipWeapon(Weapon weapon, GameObject player)
	{
		currentWeapon = weapon;
        // Records the picking player as the inflictor of the weapon's damage object.
        currentWeapon.damageObject.inflictor = player;

        if (weapon.playerHandPrefab != null)
		{
			// The hand model is spawned as a child of weaponBone, and the spawned copy replaces
			// the prefab reference in currentWeapon.playerHandPrefab.
			currentWeapon.playerHandPrefab = Instantiate(weapon.playerHandPrefab, weaponBone);
		}
	}//Equip weapon

    
    #endregion

}
