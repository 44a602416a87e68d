// Stand-in for the Unity engine's animation and navigation: Animator parameters, layers, IK goals and bones, and a straight-line NavMeshAgent.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AvatarIKGoal
    {
        LeftFoot,
        RightFoot,
        LeftHand,
        RightHand
    }

    public enum HumanBodyBones
    {
        Chest
    }

    public enum AnimatorUpdateMode
    {
        Normal
    }

    public struct AnimatorStateInfo
    {
    }

    public class Animator : Behaviour
    {
        public AnimatorUpdateMode updateMode;
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        Dictionary<string, float> floats = new Dictionary<string, float>();
        Dictionary<int, float> layerWeights = new Dictionary<int, float>();
        Dictionary<AvatarIKGoal, (Vector3 position, float positionWeight, Quaternion rotation, float rotationWeight)> goals = new Dictionary<AvatarIKGoal, (Vector3, float, Quaternion, float)>();

        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
        public void SetBool(string name, bool value) => bools[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out float value) ? value : 0;
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetLayerWeight(int layerIndex) => layerWeights.TryGetValue(layerIndex, out float value) ? value : layerIndex == 0 ? 1 : 0;
        public void SetLayerWeight(int layerIndex, float weight) => layerWeights[layerIndex] = weight;

        public Vector3 GetIKPosition(AvatarIKGoal goal) => goals.GetValueOrDefault(goal).position;
        public float GetIKPositionWeight(AvatarIKGoal goal) => goals.GetValueOrDefault(goal).positionWeight;
        public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) => goals[goal] = goals.GetValueOrDefault(goal) with { position = goalPosition };
        public void SetIKPositionWeight(AvatarIKGoal goal, float value) => goals[goal] = goals.GetValueOrDefault(goal) with { positionWeight = value };
        public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) => goals[goal] = goals.GetValueOrDefault(goal) with { rotation = goalRotation };
        public void SetIKRotationWeight(AvatarIKGoal goal, float value) => goals[goal] = goals.GetValueOrDefault(goal) with { rotationWeight = value };

        /// <summary>
        /// Finds the bone as a child whose name equals the enum name, such as "Chest". Unity maps
        /// bones through the humanoid avatar instead.
        /// </summary>
        public Transform GetBoneTransform(HumanBodyBones humanBoneId)
        {
            foreach (Transform t in GetComponentsInChildren<Transform>())
                if (t.name == humanBoneId.ToString())
                    return t;
            return null;
        }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        Vector3 destination;
        bool moving;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            moving = true;
            return true;
        }

        public void Stop() => moving = false;
        public void Resume() => moving = true;

        /// <summary>
        /// Moves in a straight line toward the destination at full speed, keeping its own height. A
        /// Unity agent follows a path over the baked NavMesh and accelerates.
        /// </summary>
        internal void Step()
        {
            Vector3 to = new Vector3(destination.x, transform.position.y, destination.z);
            if (!moving || speed * Time.deltaTime <= 0 || (to - transform.position).magnitude == 0)
                return;
            transform.rotation = Quaternion.LookRotation(to - transform.position);
            transform.position = Vector3.MoveTowards(transform.position, to, speed * Time.deltaTime);
        }
    }
}
