/*
 * Lets the player drag one of nine building types (chosen by id 0 to 8) out of a UI panel into the
 * world, place it on a grid and, on release, pay gold and save its position in PlayerPrefs.
 * OnBeginDrag creates a preview copy of the prefab if the type's count limit, experience and gold
 * checks pass; if gold is short it spawns the kdutien prefab instead. OnDrag moves the preview,
 * and once the pointer is no longer over a UI element it swaps the preview for a fresh instance,
 * hides dialog, sets check, and then snaps the object to a grid. OnPointerUp either destroys the
 * object or commits it, and then clears obj and shows dialog again. The three handlers share obj
 * and check, and every committed placement uses and increments the PlayerPrefs counter "demnha" as
 * its save index.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class muaNha : MonoBehaviour,IPointerDownHandler,IPointerUpHandler,IBeginDragHandler,IDragHandler
{
	/// <summary>
	/// Static handle that Awake sets to this component, so the last muaNha to wake is the one
	/// reached through it.
	/// </summary>
	public static muaNha instance;
	/// <summary>
	/// Selects the prefab, price and PlayerPrefs keys used by every handler; ids outside 0 to 8
	/// create nothing, so the drag handlers do no work for them.
	/// </summary>
	public int id;
	public GameObject mayXay;
	public GameObject lobanhmy;
	public GameObject nhamaysua;
	public GameObject nhanuoiong;
	public GameObject cuahangmat;
	public GameObject nhamayduong;
	public GameObject maynuongthit;
	public GameObject pizza;
	public GameObject odat;
	public GameObject dialog;
	/// <summary>
	/// The object under the pointer during a drag; it is null before a drag creates one and is set
	/// back to null at the end of OnPointerUp.
	/// </summary>
	public GameObject obj;
	/// <summary>
	/// Prefab spawned at the fixed point (-1.5, -3, 0) whenever the chosen type costs more gold
	/// than Gold.instance.tongvang holds.
	/// </summary>
	public GameObject kdutien;
	/// <summary>
	/// Label that shows current/max for the counted types and "1/1" for the single-purchase types.
	/// </summary>
	public Text sl;
	/// <summary>
	/// False while the preview is still over UI; set true once OnDrag creates the placement object,
	/// which switches OnDrag to grid snapping; OnPointerUp resets it.
	/// </summary>
	public bool check;
	// Use this for initialization
	void Awake () {
		instance = this;
	}
	/// <summary>
	/// The price rises by 100 per id from 300 for id 1 up to 1000 for id 8, and id 0 costs nothing.
	/// For example, id 5 needs kinhnghiem of at least 1370, at least 700 gold and no "cuahangmat"
	/// key yet.
	/// </summary>
	public void OnBeginDrag (PointerEventData eventData)
	{	
		TouchCamera.instance.cam = false;
			Vector3 wolrd = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // z is set to 0 so the object sits on the 2D plane and not at the camera's depth.
                wolrd.z = 0;

		// Id 0 is limited only by its count against "tongdatmax"; no gold or experience check
		// applies.
		if(id == 0 && PlayerPrefs.GetInt("tongdat") < PlayerPrefs.GetInt("tongdatmax")){
			obj = Instantiate(odat,wolrd,Quaternion.identity);
			
		}
		if(id == 1 && PlayerPrefs.GetInt("tongmayxay") < PlayerPrefs.GetInt("tongmayxaymax"))
		{   if(Gold.instance.tongvang >= 300){
				obj = Instantiate(mayXay,wolrd,Quaternion.identity);
			}else {
				// No preview is made on this path, so obj stays null and the later drag and
				// release handlers do nothing.
				Instantiate(kdutien,new Vector3(-1.5f,-3,0),Quaternion.identity);
			}
		}
		if(id ==2)
		{	
			if(PlayerPrefs.GetInt("tongbake") < PlayerPrefs.GetInt("tongbakemax") && PlayerPrefs.GetInt("kinhnghiem") >= 100 && Gold.instance.tongvang >= 400){
					obj = Instantiate(lobanhmy,wolrd,Quaternion.identity);
			}
			// The shortage prefab is tested separately from the placement check, so if gold is
			// enough but experience or the count limit fails, nothing at all is spawned.
			if(Gold.instance.tongvang < 400){
				Instantiate(kdutien,new Vector3(-1.5f,-3,0),Quaternion.identity);
			}	
		}
		if(id ==3)
		{	
			if(PlayerPrefs.GetInt("nhamaysua") < PlayerPrefs.GetInt("nhamaysuamax") && PlayerPrefs.GetInt("kinhnghiem") >= 550 && Gold.instance.tongvang >= 500){
					obj = Instantiate(nhamaysua,wolrd,Quaternion.identity);
			}
			if(Gold.instance.tongvang < 500){
				Instantiate(kdutien,new Vector3(-1.5f,-3,0),Quaternion.identity);
			}
			
			
		}
		if(id ==4)
		{	
			// Ids 4, 5, 6 and 8 are single purchases: HasKey blocks them once OnPointerUp has
			// stored their key.
			if(PlayerPrefs.GetInt("kinhnghiem") >= 1370 && Gold.instance.tongvang >= 600 && !PlayerPrefs.HasKey("nhanuoiong")) {
					obj = Instantiate(nhanuoiong,wolrd,Quaternion.identity);
			}
			if(Gold.instance.tongvang < 600){
				Instantiate(kdutien,new Vector3(-1.5f,-3,0),Quaternion.identity);
			}
			
		}
		if(id ==5)
		{	
			if(PlayerPrefs.GetInt("kinhnghiem") >= 1370 && Gold.instance.tongvang >= 700 && !PlayerPrefs.HasKey("cuahangmat")) {
					obj = Instantiate(cuahangmat,wolrd,Quaternion.identity);
			}
			if(Gold.instance.tongvang < 700){
				Instantiate(kdutien,new Vector3(-1.5f,-3,0),Quaternion.identity);
			}
			
			
		}
		if(id ==6)
		{	
			if(PlayerPrefs.GetInt("kinhnghiem") >= 1890 && Gold.instance.tongvang >= 800 && !PlayerPrefs.HasKey("nhamayduong")) {
					obj = Instantiate(nhamayduong,wolrd,Quaternion.identity);
			}
			if(Gold.instance.tongvang < 800){
				Instantiate(kdutien,new Vector3(-1.5f,-3,0),Quaternion.identity);
			}
			
		}
		if(id ==7)
		{	
			if(PlayerPrefs.GetInt("tongmaynuong") < PlayerPrefs.GetInt("tongmaynuongmax") && PlayerPrefs.GetInt("kinhnghiem") >= 3190 && Gold.instance.tongvang >= 900) {
					obj = Instantiate(maynuongthit,wolrd,Quaternion.identity);
			}
			if(Gold.instance.tongvang < 900){
				Instantiate(kdutien,new Vector3(-1.5f,-3,0),Quaternion.identity);
			}
			
				
			
		}
		if(id ==8)
		{	
			if(PlayerPrefs.GetInt("kinhnghiem") >= 4020 && Gold.instance.tongvang >= 1000 && !PlayerPrefs.HasKey("pizza")) {
					obj = Instantiate(pizza,wolrd,Quaternion.identity);
			}
			if(Gold.instance.tongvang < 1000){
				Instantiate(kdutien,new Vector3(-1.5f,-3,0),Quaternion.identity);
			}
				
			
		}
		
	}
	/// <summary>
	/// Works in two phases. While check is false the preview follows the pointer until it leaves
	/// the UI, and then it is replaced by a placement object. After that the object snaps to the
	/// grid on each drag event.
	/// </summary>
	public void OnDrag (PointerEventData eventData)
	{	
		
		if(check == false && obj != null){
			Vector3 wolrd = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                wolrd.z = 0;
                obj.transform.position = wolrd;
                // A null pointerEnter means no UI element is under the pointer, so the drag has
                // moved out of the panel into the world.
                if(	eventData.pointerEnter == null){
					// The panel is hidden by scaling it to zero; OnPointerUp scales it back to
					// one.
					dialog.transform.localScale = new Vector3(0,0,0);
					check = true;
					Destroy(obj);
					Vector3 wolrd2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                	wolrd2.z = 0;
					// These conditions are only part of those in OnBeginDrag, and only ids 0, 2, 3
					// and 7 get a name. The name is a prefix joined to demnha, so with id 2 and
					// demnha 12 the name is "bake212".
					if(id == 0 && PlayerPrefs.GetInt("tongdat") < PlayerPrefs.GetInt("tongdatmax")){
						obj = Instantiate(odat,wolrd2,Quaternion.identity);
						obj.name = "odat0"+ PlayerPrefs.GetInt("demnha");
					}
					if(id == 1 && Gold.instance.tongvang >= 300)
					{
						obj = Instantiate(mayXay,wolrd2,Quaternion.identity);	
					
					}
					if(id ==2 && PlayerPrefs.GetInt("kinhnghiem") >= 100 && Gold.instance.tongvang >= 400)
					{	
						obj = Instantiate(lobanhmy,wolrd2,Quaternion.identity);
						obj.name = "bake2"+ PlayerPrefs.GetInt("demnha");
						
					}
					if(id ==3 && PlayerPrefs.GetInt("kinhnghiem") >= 550 && Gold.instance.tongvang >= 500)
					{
						obj = Instantiate(nhamaysua,wolrd2,Quaternion.identity);
						obj.name = "milkfactory3"+ PlayerPrefs.GetInt("demnha");
						
					}
					if(id ==4 && PlayerPrefs.GetInt("kinhnghiem") >= 1370 && Gold.instance.tongvang >= 600)
					{
						obj = Instantiate(nhanuoiong,wolrd2,Quaternion.identity);
					}
					if(id ==5 && PlayerPrefs.GetInt("kinhnghiem") >= 1370 && Gold.instance.tongvang >= 700)
					{
						obj = Instantiate(cuahangmat,wolrd2,Quaternion.identity);
					}
					if(id ==6 && PlayerPrefs.GetInt("kinhnghiem") >= 1890 && Gold.instance.tongvang >= 800)
					{
						obj = Instantiate(nhamayduong,wolrd2,Quaternion.identity);
					}
					if(id ==7 && PlayerPrefs.GetInt("kinhnghiem") >= 3190 && Gold.instance.tongvang >= 900)
					{
						obj = Instantiate(maynuongthit,wolrd2,Quaternion.identity);
						obj.name = "maynuong7" + PlayerPrefs.GetInt("demnha");
					}
					if(id ==8 && PlayerPrefs.GetInt("kinhnghiem") >= 4020 && Gold.instance.tongvang >= 1000)
					{
						obj = Instantiate(pizza,wolrd2,Quaternion.identity);
					}
					// The placement object gets a kinematic Rigidbody2D, which OnPointerUp removes
					// again when it commits the object.
					Rigidbody2D r = obj.AddComponent<Rigidbody2D>();
					r.bodyType = RigidbodyType2D.Kinematic;
					
				}
			
            

		}else if(check==true)
		{	
			Vector3 wolrd = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Each coordinate is cast to int, which truncates toward zero onto a 0.9 by 0.52 grid.
			// For world (2.0, -1.3), x gives (int)2.22 = 2, so 1.8, and y gives (int)-2.5 = -2, so
			// -1.04; negative values therefore round toward zero.
			Vector3 point = new Vector3((int)(wolrd.x/0.9f)*0.9f,(int)(wolrd.y/0.52f)*0.52f,0);
			obj.transform.position = point;


		}
			
		
	
	}
	public void OnPointerDown (PointerEventData eventData)
	{
	}
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Decides whether to discard or commit the object that was dragged; commit means charging
	/// gold, raising counts, writing save keys and attaching DiChuyenOb and setOder.
	/// </summary>
	public void OnPointerUp (PointerEventData eventData)
	{
		TouchCamera.instance.cam = false;
		check= false;
		// Nothing was created during this drag, for example because gold was short, so there is
		// nothing to commit.
		if(obj == null) return;
		// If the pointer is released back over UI, the drag is cancelled with no charge and no
		// count change.
		if(	eventData.pointerEnter != null){
			Destroy(obj);
		}else
		{
			if(id == 0)
			{	
				// Each type checks a flag on its own component's singleton (here
				// trongNongSan.instance.check1); when it is true, the object is destroyed and
				// nothing is charged.
				if(trongNongSan.instance.check1 == true){
					Destroy(obj);
				}else
				{
					// The count is capped at its max, but the object is still committed and saved
					// even when the cap has already been reached.
					if(PlayerPrefs.GetInt("tongdat") < PlayerPrefs.GetInt("tongdatmax"))
					{
						PlayerPrefs.SetInt("tongdat",PlayerPrefs.GetInt("tongdat") +1);
					}
				
				
					sl.text = PlayerPrefs.GetInt("tongdat") + "/" + PlayerPrefs.GetInt("tongdatmax");
					
					obj.AddComponent<DiChuyenOb>();
					
					obj.AddComponent<setOder>();
					// The first child's sorting order is set one above the parent's, so the child
					// draws on top.
					obj.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = obj.GetComponent<SpriteRenderer>().sortingOrder +1;
					// Save keys join the prefix, the id and the current demnha value; id 0 with
					// demnha 7 writes "xnha07", "ynha07" and "idnha07", and demnha then becomes 8
					// for the next placement.
					PlayerPrefs.SetFloat("xnha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.x);
					PlayerPrefs.SetFloat("ynha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.y);
					PlayerPrefs.SetInt("idnha"+id+""+ PlayerPrefs.GetInt("demnha"),id);
					// DiChuyenOb receives the same id and index that were used to build the save
					// keys above.
					obj.GetComponent<DiChuyenOb>().i = id;
					obj.GetComponent<DiChuyenOb>().j = PlayerPrefs.GetInt("demnha");
					PlayerPrefs.SetInt("demnha",PlayerPrefs.GetInt("demnha")+1);
				}
			
			}
			if(id == 1)
			{
				if(mayxay.instance.check == true){
					Destroy(obj);
				}else if(Gold.instance.tongvang >= 300){
					obj.AddComponent<setOder>();
					obj.transform.GetChild(0).gameObject.AddComponent<setoderNongSan>();
					obj.transform.GetChild(1).gameObject.AddComponent<setoderNongSan>();
					obj.AddComponent<DiChuyenOb>();
					obj.GetComponent<DiChuyenOb>().id = 3;
					PlayerPrefs.SetInt("tongmayxay",PlayerPrefs.GetInt("tongmayxay") +1);
					// Gold is checked again at release and then deducted through giamvang, after
					// the count has been raised.
					Gold.instance.giamvang(300);
					PlayerPrefs.SetFloat("xnha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.x);
					PlayerPrefs.SetFloat("ynha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.y);
					PlayerPrefs.SetInt("idnha"+id+""+ PlayerPrefs.GetInt("demnha"),id);
					obj.GetComponent<DiChuyenOb>().i = id;
					obj.GetComponent<DiChuyenOb>().j = PlayerPrefs.GetInt("demnha");
					PlayerPrefs.SetInt("demnha",PlayerPrefs.GetInt("demnha")+1);
				sl.text = PlayerPrefs.GetInt("tongmayxay") + "/" +PlayerPrefs.GetInt("tongmayxaymax");
				}
			}
			if(id == 2)
			{
				if(ClickBakeHouse.instance.check == true){
					Destroy(obj);
				}else if(Gold.instance.tongvang >= 400){
					obj.AddComponent<DiChuyenOb>();
					obj.AddComponent<setOder>();
					PlayerPrefs.SetInt("tongbake",PlayerPrefs.GetInt("tongbake") +1);
					sl.text = PlayerPrefs.GetInt("tongbake") + "/" + PlayerPrefs.GetInt("tongbakemax");
					obj.GetComponent<DiChuyenOb>().id = 0;
					Gold.instance.giamvang(400);
					PlayerPrefs.SetFloat("xnha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.x);
							PlayerPrefs.SetFloat("ynha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.y);
							PlayerPrefs.SetInt("idnha"+id+""+ PlayerPrefs.GetInt("demnha"),id);
							obj.GetComponent<DiChuyenOb>().i = id;
							obj.GetComponent<DiChuyenOb>().j = PlayerPrefs.GetInt("demnha");
							PlayerPrefs.SetInt("demnha",PlayerPrefs.GetInt("demnha")+1);

				}
			}
			if(id ==3)
			{
				if(MilkFactory.instance.check == true){
					Destroy(obj);
				}else if(Gold.instance.tongvang >= 500){
					
					obj.AddComponent<DiChuyenOb>();
					obj.AddComponent<setOder>();
					PlayerPrefs.SetInt("nhamaysua",PlayerPrefs.GetInt("nhamaysua") +1);
					sl.text = PlayerPrefs.GetInt("nhamaysua") + "/" + PlayerPrefs.GetInt("nhamaysuamax");
					Gold.instance.giamvang(500);
					PlayerPrefs.SetFloat("xnha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.x);
					PlayerPrefs.SetFloat("ynha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.y);
					PlayerPrefs.SetInt("idnha"+id+""+ PlayerPrefs.GetInt("demnha"),id);
					obj.GetComponent<DiChuyenOb>().i = id;
					obj.GetComponent<DiChuyenOb>().j = PlayerPrefs.GetInt("demnha");
					PlayerPrefs.SetInt("demnha",PlayerPrefs.GetInt("demnha")+1);
					Debug.Log(PlayerPrefs.GetInt("demnha"));
				}
			}
			if(id ==4)
			{
				if(BeeFarm.instance.check == true){
					Destroy(obj);
				}else if(Gold.instance.tongvang >= 600 && !PlayerPrefs.HasKey("nhanuoiong")){
					
					obj.AddComponent<DiChuyenOb>();
					obj.AddComponent<setOder>();
					// Storing the "nhanuoiong" key makes the HasKey checks refuse any further
					// purchase of this type.
					sl.text = "1/1";
					PlayerPrefs.SetInt("nhanuoiong",1);
					Gold.instance.giamvang(600);
					PlayerPrefs.SetFloat("xnha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.x);
					PlayerPrefs.SetFloat("ynha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.y);
					PlayerPrefs.SetInt("idnha"+id+""+ PlayerPrefs.GetInt("demnha"),id);
					obj.GetComponent<DiChuyenOb>().i = id;
					obj.GetComponent<DiChuyenOb>().j = PlayerPrefs.GetInt("demnha");
					PlayerPrefs.SetInt("demnha",PlayerPrefs.GetInt("demnha")+1);
					Debug.Log(PlayerPrefs.GetInt("demnha"));
				}
			}
			if(id ==5)
			{
				if(HoneyFactory.instance.check1 == true){
					Destroy(obj);
				}else if(Gold.instance.tongvang >= 700 && !PlayerPrefs.HasKey("cuahangmat")){
					
					obj.AddComponent<DiChuyenOb>();
					obj.AddComponent<setOder>();
					sl.text = "1/1";
					PlayerPrefs.SetInt("cuahangmat",1);
					Gold.instance.giamvang(700);
					PlayerPrefs.SetFloat("xnha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.x);
					PlayerPrefs.SetFloat("ynha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.y);
					PlayerPrefs.SetInt("idnha"+id+""+ PlayerPrefs.GetInt("demnha"),id);
					obj.GetComponent<DiChuyenOb>().i = id;
					obj.GetComponent<DiChuyenOb>().j = PlayerPrefs.GetInt("demnha");
					PlayerPrefs.SetInt("demnha",PlayerPrefs.GetInt("demnha")+1);
					Debug.Log(PlayerPrefs.GetInt("demnha"));
				}
			}
			if(id ==6)
			{
				if(sugar.instance.check1 == true){
					Destroy(obj);
				}else if(Gold.instance.tongvang >= 800 && !PlayerPrefs.HasKey("nhamayduong")){
					
					obj.AddComponent<DiChuyenOb>();
					obj.AddComponent<setOder>();
					sl.text = "1/1";
					PlayerPrefs.SetInt("nhamayduong",1);
					Gold.instance.giamvang(800);
					PlayerPrefs.SetFloat("xnha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.x);
					PlayerPrefs.SetFloat("ynha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.y);
					PlayerPrefs.SetInt("idnha"+id+""+ PlayerPrefs.GetInt("demnha"),id);
					obj.GetComponent<DiChuyenOb>().i = id;
					obj.GetComponent<DiChuyenOb>().j = PlayerPrefs.GetInt("demnha");
					PlayerPrefs.SetInt("demnha",PlayerPrefs.GetInt("demnha")+1);
					Debug.Log(PlayerPrefs.GetInt("demnha"));
				}
			}
			if(id ==7)
			{
				if(meatgrill.instance.check == true){
					Destroy(obj);
				}else if(Gold.instance.tongvang >= 900){
					
					obj.AddComponent<DiChuyenOb>();
					obj.AddComponent<setOder>();
					PlayerPrefs.SetInt("tongmaynuong",PlayerPrefs.GetInt("tongmaynuong") +1);
					sl.text = PlayerPrefs.GetInt("tongmaynuong") + "/" + PlayerPrefs.GetInt("tongmaynuongmax");
					Gold.instance.giamvang(900);
					PlayerPrefs.SetFloat("xnha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.x);
					PlayerPrefs.SetFloat("ynha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.y);
					PlayerPrefs.SetInt("idnha"+id+""+ PlayerPrefs.GetInt("demnha"),id);
					obj.GetComponent<DiChuyenOb>().i = id;
					obj.GetComponent<DiChuyenOb>().j = PlayerPrefs.GetInt("demnha");
					PlayerPrefs.SetInt("demnha",PlayerPrefs.GetInt("demnha")+1);
					Debug.Log(PlayerPrefs.GetInt("demnha"));
				}
			}
			if(id ==8)
			{
				if(PizzaHouse.instance.check == true){
					Destroy(obj);
				}else if(Gold.instance.tongvang >= 1000 && !PlayerPrefs.HasKey("pizza")){
					
					obj.AddComponent<DiChuyenOb>();
					// Unlike the other types, id 8 gets setOder only after its save keys and
					// demnha are written.
					sl.text = "1/1";
					PlayerPrefs.SetInt("pizza",1);
					Gold.instance.giamvang(1000);
					PlayerPrefs.SetFloat("xnha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.x);
					PlayerPrefs.SetFloat("ynha"+id+""+ PlayerPrefs.GetInt("demnha"),obj.transform.position.y);
					PlayerPrefs.SetInt("idnha"+id+""+ PlayerPrefs.GetInt("demnha"),id);
					obj.GetComponent<DiChuyenOb>().i = id;
					obj.GetComponent<DiChuyenOb>().j = PlayerPrefs.GetInt("demnha");
					PlayerPrefs.SetInt("demnha",PlayerPrefs.GetInt("demnha")+1);
					obj.AddComponent<setOder>();
				}
			}
			// This runs for every release outside the UI; Destroy takes effect at the end of the
			// frame, so obj can still be accessed here even when it was destroyed above.
			obj.GetComponent<SpriteRenderer>().sortingLayerName="Default";
			Destroy(obj.GetComponent<Rigidbody2D>());
		}
		
		// Clearing obj makes later OnDrag calls ignore the object until the next OnBeginDrag
		// creates a new one.
		obj = null;
		dialog.transform.localScale = new Vector3(1,1,1);

	}

}
