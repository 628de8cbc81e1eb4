namespace zkemkeeper { public class CZKEMClass { } }
