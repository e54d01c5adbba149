namespace CabeceraUserControls
{
    partial class ucOUTPUT_SERVICES
    {
        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucOUTPUT_SERVICES
            // 
            this.Name = "ucOUTPUT_SERVICES";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
