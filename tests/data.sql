-- Rows for the landing page's tests: ADMIN goes to its first option, MESERO and CAJERO (who has
-- no options) to the summary report; a user without rows (NADIE) sees the Error view.
INSERT INTO usuario (C_USUARIO, FLAG_CREADO_EMPRESA) VALUES ('ADMIN', '*'), ('MESERO', 'N'), ('CAJERO', 'N');
INSERT INTO opcion_modulo (C_USUARIO, C_MODULO, C_EMPRESA, ORDEN, ACCION_OPCION) VALUES
  ('ADMIN', '/restaurant', 'E1', 2, 'Reportes/ReporteVentas'),
  ('ADMIN', '/restaurant', 'E1', 1, 'Procesos/PuntoVenta'),
  ('ADMIN', '/restaurant', 'E2', 0, 'Mantenimiento/Clientes'),
  ('ADMIN', '/otro', 'E1', 0, 'Mantenimiento/Productos'),
  ('MESERO', '/restaurant', 'E1', 1, 'Procesos/PuntoVenta');
