/*
 * Declares an empty class with no members or behaviour.
 */
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro {
public class RoleDataInfo {


}

}
