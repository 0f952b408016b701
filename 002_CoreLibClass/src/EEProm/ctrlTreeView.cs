using System.Windows.Forms;

namespace CoreLib.EEProm
{
    /// <summary>
    /// Debug view of an image: one branch per block (the name before the first dot), under it each
    /// bitmap with its address, name and value.
    /// </summary>
    public class ctrlTreeView : TreeView
    {
        public ctrlTreeView(EEProm eeprom)
        {
            this.Dock = DockStyle.Fill;
            this.BeginUpdate();
            foreach (BITMAP_N b in eeprom.ToBitMapArray())
            {
                string nome = b.Nome ?? "";
                string blocco = nome.Split('.')[0];
                TreeNode ramo = this.Nodes[blocco] ?? this.Nodes.Add(blocco, blocco);
                ramo.Nodes.Add(string.Format("0x{0:X4}  {1} = {2}", b.Address, nome, b.ToInt()));
            }
            this.EndUpdate();
        }
    }
}
