// Stands in for the FIT SDK file crc.test.js.
