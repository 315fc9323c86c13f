// Stands in for the FIT SDK file crc-calculator.js.
