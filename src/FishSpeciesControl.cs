/*
 * Spawns one pooled fish at this object's position and ties it to a path. Show rolls a number from
 * 0 to 99 and picks the first species entry whose probability is above it. It takes the fish id
 * for the current boat type and makes sure the fish's collider has a FishTrigger. It then copies
 * that entry's path settings into the fish's FishSplineControl, shows it and registers it with
 * FishGameManager. The LookSpline methods are editor helpers that move a path onto this spawner
 * for previewing.
 */
using UnityEngine;
using Howin.Protocol;

public class FishSpeciesControl : MonoBehaviour
{

    //出现鱼的种类设置
    public FishSpeciesData[] fishSpeciesData;

    //本次出现固定鱼种类
    [HowinInspectorHide]
    public int fishId;

    //路径管理器
    [HowinInspectorHide]
    public FishSplineControl splineControl;

    //创建过1次了
    private bool isCreate = false;

    void Update()
    {
    }

    void OnEnable()
    {
        isCreate = false;
    }

    [HowinInspectorButton("查看自定义序号路径", "LookSpline99")]
    [HowinInspectorTag("查看路径")]
    [HowinInspectorLabel("自定义序号")]
    public int fishDataInd99 = 0;

    /// <summary>
    /// Each button calls the private method with the given name, which previews the path of species
    /// entry 0 or 1.
    /// </summary>
    [HowinInspectorButton("查看 1 序号路径", "LookSpline1")]
    [HowinInspectorButton("查看 0 序号路径", "LookSpline0")]
    public int fishDataInd = 0;



    public void Show(FishCreatType creatType = FishCreatType.道路)
    {
        if (fishSpeciesData != null)
        {
            int num = Random.Range(0, 100);
            // Probabilities act as rising thresholds, not separate weights: with entries 30, 70
            // and 100, a roll of 50 fails 30 and picks the second entry. If no entry is above the
            // roll, nothing spawns.
            for (int i = 0; i < fishSpeciesData.Length; i++)
            {
                if (num < fishSpeciesData[i].probability)
                {
                    //随机抽取一种鱼
                    fishId = fishSpeciesData[i].fishIds[GroundManager.instance.boatType];
                    //出现鱼
                    GameObject fish = SpawnManager.Instance.GetSpawnObject(SpawnType.Fish, fishId);
                    // The spawner's position and rotation are copied, and scale is reset, so a
                    // reused fish does not keep values from its last use.
                    fish.transform.position = transform.position;
                    fish.transform.rotation = transform.rotation;
                    fish.transform.localScale = Vector3.one;
                    fish.SetActive(true);

                    //鱼的碰撞
                    Collider fishCollider = fish.GetComponentInChildren<Collider>();
                    FishTrigger fishTrigger = fishCollider.GetComponent<FishTrigger>();
                    // The trigger is only added once; a reused fish keeps the one it got before.
                    if (fishTrigger == null)
                    {
                        fishTrigger = fishCollider.gameObject.AddComponent<FishTrigger>();
                    }

                    //赋值路径管理器
                    splineControl = fish.GetComponentInChildren<FishSplineControl>();
                    if (splineControl != null)
                    {
                        // The settings are copied before Show is called on the path control.
                        SetSpline(splineControl, fishSpeciesData[i]);
                        splineControl.Show();
                        fishTrigger.SetFishSpineControl(splineControl, false);

                        //管理固定鱼数量相关
                        FishGameManager.instance.AddFish(splineControl);

                        //记录id
                        splineControl.fishId = fishId;
                        splineControl.creatType = creatType;
                    }

                    // Stops after the first match, so each call spawns at most one fish.
                    break;
                }
            }
        }
    }

    private void SetSpline(FishSplineControl splineControl, FishSpeciesData data)
    {
        splineControl.splineInd = data.splineInd;
        splineControl.posGap = data.posGap;
        splineControl.timeGap = data.timeGap;

        splineControl.delayTimeMin = data.delayTimeMin;
        splineControl.delayTimeMax = data.delayTimeMax;
        splineControl.runDistanc = data.runDistanc;
        splineControl.curveSpeed = data.curveSpeed;

        splineControl.leaveDistanc = data.leaveDistanc;
        splineControl.leaveMin = data.leaveMin;
        splineControl.leaveMax = data.leaveMax;
        splineControl.leaveRotTimeMin = data.leaveRotTimeMin;
        splineControl.leaveRotTimeMax = data.leaveRotTimeMax;

        splineControl.leaveDisTimeMin = data.leaveDisTimeMin;
        splineControl.leaveDisTimeMax = data.leaveDisTimeMax;

        splineControl.leaveDir = data.leaveDir;
    }


    private void LookSpline99()
    {
        LookSpline(fishDataInd99);
    }
    private void LookSpline0()
    {
        LookSpline(0);
    }
    private void LookSpline1()
    {
        LookSpline(1);
    }

    private void LookSpline2()
    {
        LookSpline(2);
    }


    private void LookSpline(int ind)
    {
        //查看路径
        FishSplineManager allSplineManager = (FishSplineManager)FindObjectOfType(typeof(FishSplineManager));
        if (allSplineManager == null)
        {
            HowinLog.Error("找不到路径管理器");
            return;
        }

        HowinSpline spline = allSplineManager.spline[fishSpeciesData[ind].splineInd];

        // Moves the whole path so its first point lands on this spawner: with the spawner at
        // (10,0,0) and the first point at (4,0,0), the path moves by (6,0,0).
        spline.transform.position += transform.position - spline.transList[0].position;
    }
}
